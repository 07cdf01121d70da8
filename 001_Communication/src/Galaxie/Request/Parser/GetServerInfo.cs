/*
 * Builds a ServerInfo from the server's version, environment name and current time.
 */
namespace Communication.Galaxie.Request.Parser
{
	using Communication.Galaxie.Model;
	using GalaxieApi = com.cyrodor.galaxie.api.proto;
	using System.Globalization;
	using Communication.Parser;
	class GetServerInfo : ProtoParser<GalaxieApi.GetServerInfoResponse>
	{
		protected override DataModel Parse(GalaxieApi.GetServerInfoResponse response)
		{
			// date_time must match yyyy-MM-ddTHH:mm:sszzz exactly or ParseExact throws. Its offset
			// is used to convert the value to local time.
			return new ServerInfo
			{
				Version = response.version,
				Name = response.environment_name,
                        ServerNow = System.DateTime.ParseExact(response.date_time, "yyyy-MM-ddTHH:mm:sszzz",CultureInfo.InvariantCulture)
			};
		}
	}
}
