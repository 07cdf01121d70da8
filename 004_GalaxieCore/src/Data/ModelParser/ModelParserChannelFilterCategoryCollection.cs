/*
 * Copies the multi-select flag and parses every filter category with the category parser, storing
 * the results as a new immutable list.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Data.ModelParser;

internal class ModelParserChannelFilterCategoryCollection : ModelParserNotStorable<ChannelFilterCategoryCollection, Communication.Galaxie.Model.ChannelFilterCategoryCollection>
{
	public ModelParserChannelFilterCategoryCollection(IModelParserFactory modelParserFactory) : base(modelParserFactory)
	{
	}

	protected override void OnParse(ChannelFilterCategoryCollection model, Communication.Galaxie.Model.ChannelFilterCategoryCollection communicationModel)
	{
		model.CanSelectMoreTag = communicationModel.CanSelectMoreTag;
		
		var channelParser = ModelParserFactory.GetParser<ModelParserChannelFilterCategory>();
		// The list is rebuilt each time, so categories from an earlier parse are dropped and an
		// empty payload yields an empty list.
		var channelFilterCategories = new List<ChannelFilterCategory>(communicationModel.ChannelFilterCategories.Count);
		channelFilterCategories.AddRange(communicationModel.ChannelFilterCategories.Select(tag => channelParser.Parse(tag)));

		model.ChannelFilterCategories = channelFilterCategories.ToImmutableList();
	}
}
