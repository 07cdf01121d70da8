/*
 * Parses a channel mix. The mix itself and each mixed channel go through the channel parser, so
 * they follow the same field-merging rules as any other channel.
 */
using Galaxie.Core.Data.Model;
using Communication.Galaxie.Model;
using Channel = Galaxie.Core.Data.Model.Channel;
using ChannelMix = Galaxie.Core.Data.Model.ChannelMix;

namespace Galaxie.Core.Data.ModelParser;

internal class ModelParserChannelMix : ModelParserNotStorable<ChannelMix, Communication.Galaxie.Model.ChannelMix>
{
	public ModelParserChannelMix(IModelParserFactory modelParserFactory) : base(modelParserFactory)
	{
	}

	protected override void OnParse(ChannelMix model, Communication.Galaxie.Model.ChannelMix communicationModel)
	{
		ModelParserChannel parser = ModelParserFactory.GetParser<ModelParserChannel>();
		
		// Mix is always reassigned to a newly parsed channel.
		model.Mix = parser.Parse(communicationModel.Mix);

		// Mixed channels are appended to MixedChannels in the order received, and nothing is
		// removed first.
		if (communicationModel.MixedChannels != null)
		{
			foreach (var mixedChannel in communicationModel.MixedChannels)
			{
				model.MixedChannels.Add(parser.Parse(mixedChannel));
			}
		}
	}
}
