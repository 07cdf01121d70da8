/*
 * Builds a ChannelCollection from a smart-tuner response. Every entry of smart_tuner_channels is
 * parsed by one Channel parser and added in response order, so an empty list gives an empty
 * collection.
 */
namespace Communication.Galaxie.Request.Parser
{
	using Communication.Galaxie.Model;
	using Communication.Galaxie.Model.Parser;
	using Channel = Communication.Galaxie.Model.Parser.Channel;
	using Communication.Parser;
	using GalaxieApi = com.cyrodor.galaxie.api.proto;

	class GetSmartTunerChannels : ProtoParser<GalaxieApi.SmartTunerChannelsResponse>
	{
		protected override DataModel Parse(GalaxieApi.SmartTunerChannelsResponse response)
		{
			var oChannelCollectio = new ChannelCollection();
			var cChannels = response.smart_tuner_channels;

			var oChannelParser = new Channel();
			foreach (var cProtoSong in cChannels)
			{
				oChannelCollectio.Channels.Add(oChannelParser.Parse(cProtoSong));
			}

			return oChannelCollectio;
		}
	}
}
