/*
 * Collects every mix channel in a get-mixes response into a ChannelMixCollection, parsing them one
 * by one with a shared ChannelMixInfo parser.
 */
namespace Communication.Galaxie.Request.Parser
{
	using Communication.Galaxie.Model;
	using Communication.Galaxie.Model.Parser;
	using Communication.Parser;
	using GalaxieApi = com.cyrodor.galaxie.api.proto;

	class GetChannelMixes : ProtoParser<GalaxieApi.GetMixChannelsResponse>
	{
		protected override DataModel Parse(GalaxieApi.GetMixChannelsResponse response)
		{
			var cGMixChannelInfoProtoList = response.mix_channels;

			var oChannelMixInfoParser = new ChannelMixInfo();
			var oChannelMixCollection = new ChannelMixCollection();
			// A null mix_channels list skips the loop, so the caller still gets a collection, just
			// an empty one.
			if(cGMixChannelInfoProtoList != null)
				foreach (var cGMixChannelInfoProto in cGMixChannelInfoProtoList)
				{
					oChannelMixCollection.ChannelMixes.Add(oChannelMixInfoParser.Parse(cGMixChannelInfoProto));
				}
			return oChannelMixCollection;
		}
	}
}
