/*
 * Builds a SkipLimitConfiguration from the response's per-channel flag, skip limit and duration.
 */
namespace Communication.Galaxie.Request.Parser
{
	using Communication.Galaxie.Model;
	using Communication.Galaxie.Model.Parser;
	using Communication.Parser;
	using GalaxieApi = com.cyrodor.galaxie.api.proto;

	class GetSkipLimitConfiguration : ProtoParser<GalaxieApi.GetSkipLimitConfigurationResponse>
	{
		protected override DataModel Parse(GalaxieApi.GetSkipLimitConfigurationResponse response)
		{
			// limit is copied unchanged to NbrMaxSkip. duration_min counts minutes, so a value of
			// 90 becomes a TimeSpan of 1 hour 30 minutes.
			DataModel sessionConfiguration = new SkipLimitConfiguration{IsLimitedByChannel = response.is_limited_per_channel
                                                                        , NbrMaxSkip = response.limit
                                                                        , Duration = System.TimeSpan.FromMinutes(response.duration_min)};
            return sessionConfiguration;
		}
	}
}
