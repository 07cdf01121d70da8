/*
 * Builds a ChannelCollection from a channels-by-genre response, parsing every entry of its channel
 * list with one Channel parser.
 */
namespace Communication.Galaxie.Request.Parser
{
	using Communication.Galaxie.Model;
	using Communication.Galaxie.Model.Parser;
	using Channel = Communication.Galaxie.Model.Parser.Channel;
	using Communication.Parser;
	using GalaxieApi = com.cyrodor.galaxie.api.proto;

	class GetChannelsByGenre : ProtoParser<GalaxieApi.GetChannelsByGenreResponse>
	{
		protected override DataModel Parse(GalaxieApi.GetChannelsByGenreResponse response)
		{
			var cProtoChannels = response.channel;

			var oChannelParser = new Channel();
			var oChannelCollection = new ChannelCollection();
			// Channels are added in the order the response lists them. An empty list gives an
			// empty collection.
			foreach (var cProtoChannel in cProtoChannels)
			{
				oChannelCollection.Channels.Add(oChannelParser.Parse(cProtoChannel));
			}

			return oChannelCollection;
		}
	}
}
