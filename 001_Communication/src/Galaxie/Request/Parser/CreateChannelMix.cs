/*
 * Reads the mix-channel info from a create-mix response and returns the model a new ChannelMixInfo
 * parser makes of it. Nothing else in the response is used.
 */
namespace Communication.Galaxie.Request.Parser
{
	using Communication.Galaxie.Model;
	using Communication.Galaxie.Model.Parser;
	using Communication.Parser;
	using GalaxieApi = com.cyrodor.galaxie.api.proto;

	class CreateChannelMix:ProtoParser<GalaxieApi.CreateMixChannelResponse>
	{
		protected override DataModel Parse(GalaxieApi.CreateMixChannelResponse response)
		{
			var cGMixChannelInfoProto = response.mix_channel_info;

			var oChannelMixInfoParser = new ChannelMixInfo();
			return oChannelMixInfoParser.Parse(cGMixChannelInfoProto);
		}
	}
}
