/*
 * Produces the share text model by passing the whole response, not one of its fields, to a new
 * ShareText parser.
 */
namespace Communication.Galaxie.Request.Parser
{
	using Communication.Galaxie.Model;
	using Communication.Galaxie.Model.Parser;
	using ShareText = Communication.Galaxie.Model.Parser.ShareText;
	using Communication.Parser;
	using GalaxieApi = com.cyrodor.galaxie.api.proto;

	class GetShareText : ProtoParser<GalaxieApi.GetShareTextResponse>
	{
		protected override DataModel Parse(GalaxieApi.GetShareTextResponse response)
		{
			return new ShareText().Parse(response);
		}
	}
}
