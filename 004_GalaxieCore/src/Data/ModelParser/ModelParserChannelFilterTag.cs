/*
 * Copies a filter tag's name, highlight coordinates, id and parent id, and rebuilds its child tags
 * through this same parser.
 */
using System.Collections.Generic;
using System.Linq;
using Galaxie.Core.Data.Model;
using Communication.Galaxie.Model;
using ChannelFilterTag = Galaxie.Core.Data.Model.ChannelFilterTag;

namespace Galaxie.Core.Data.ModelParser;

internal class ModelParserChannelFilterTag : ModelParserNotStorable<ChannelFilterTag, Communication.Galaxie.Model.ChannelFilterTag>
{
	public ModelParserChannelFilterTag(IModelParserFactory modelParserFactory) : base(modelParserFactory)
	{
	}

	protected override void OnParse(ChannelFilterTag model, Communication.Galaxie.Model.ChannelFilterTag communicationModel)
	{
		model.Name = communicationModel.Name;
		model.NameHighlightCoordinates = communicationModel.NameHighlightCoordinates;
		model.Id = communicationModel.Id;
		model.ParentId = communicationModel.ParentId;

		// The list returned by GetChildren is cleared and refilled, so old children are discarded
		// rather than merged.
		List<ChannelFilterTag> children = model.GetChildren();
		
		children.Clear();
		// Select(Parse) uses this parser's own one-argument Parse for each child, so nested tags
		// go through the same parser at every level.
		children.AddRange(communicationModel.Children.Select(Parse));
		// Children are labelled with their parent's name in the filter mixer.
		children.ForEach(child => child.ParentName = model.Name);
	}
}
