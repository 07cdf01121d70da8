/*
 * Converts a channel-by-id response into a ChannelCollection. The response's channel field is a
 * list, so every returned channel is parsed in order with one shared Channel parser. An empty list
 * yields an empty collection.
 */
namespace Communication.Galaxie.Request.Parser
{
	using Communication.Galaxie.Model;
	using Communication.Galaxie.Model.Parser;
	using Channel = Communication.Galaxie.Model.Parser.Channel;
	using Communication.Parser;
	using GalaxieApi = com.cyrodor.galaxie.api.proto;

	class GetChannelById : ProtoParser<GalaxieApi.GetChannelByIdResponse>
	{
		protected override DataModel Parse(GalaxieApi.GetChannelByIdResponse response)
		{
			var cProtoChannels = response.channel;

			var oChannelParser = new Channel();
			var oChannelCollection = new ChannelCollection();
			foreach (var cProtoChannel in cProtoChannels)
			{
				oChannelCollection.Channels.Add(oChannelParser.Parse(cProtoChannel));
			}

			return oChannelCollection;
		}
	}
}
