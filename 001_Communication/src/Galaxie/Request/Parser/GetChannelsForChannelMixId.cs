/*
 * Lists the channels that make up one mix: each entry of the response's channels field is parsed
 * by a shared Channel parser into a ChannelCollection.
 */
namespace Communication.Galaxie.Request.Parser
{
	using Communication.Galaxie.Model;
	using Communication.Galaxie.Model.Parser;
	using Channel = Communication.Galaxie.Model.Parser.Channel;
	using Communication.Parser;
	using GalaxieApi = com.cyrodor.galaxie.api.proto;

	class GetChannelsForChannelMixId : ProtoParser<GalaxieApi.GetChannelsForMixChannelIdResponse>
	{
		protected override DataModel Parse(GalaxieApi.GetChannelsForMixChannelIdResponse response)
		{
			var cProtoChannels = response.channels;

			var oChannelParser = new Channel();
			var oChannelCollection = new ChannelCollection();
			// Response order is kept, and no entries means an empty collection.
			foreach (var cProtoChannel in cProtoChannels)
			{
				oChannelCollection.Channels.Add(oChannelParser.Parse(cProtoChannel));
			}

			return oChannelCollection;
		}
	}
}
