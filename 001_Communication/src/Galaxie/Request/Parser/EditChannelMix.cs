/*
 * Reads the updated mix-channel info from an edit-mix response and returns the model a new
 * ChannelMixInfo parser makes of it.
 */
namespace Communication.Galaxie.Request.Parser
{
	using Communication.Galaxie.Model;
	using Communication.Galaxie.Model.Parser;
	using Communication.Parser;
	using GalaxieApi = com.cyrodor.galaxie.api.proto;

	class EditChannelMix:ProtoParser<GalaxieApi.EditMixChannelResponse>
	{
		protected override DataModel Parse(GalaxieApi.EditMixChannelResponse response)
		{
			var cGMixChannelInfoProto = response.mix_channel_info;

			var oChannelMixInfoParser = new ChannelMixInfo();
			return oChannelMixInfoParser.Parse(cGMixChannelInfoProto);
		}
	}
}
