/*
 * Copies the multi-select flag and perfect-match count of a filter result, and hands the paginated
 * channel list to the paginated-list parser.
 */
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Data.ModelParser;

internal class ModelParserFilteredChannelCollection : ModelParserNotStorable<FilteredChannelCollection, Communication.Galaxie.Model.FilteredChannelCollection>
{
	public ModelParserFilteredChannelCollection(IModelParserFactory modelParserFactory) : base(modelParserFactory)
	{
	}

	protected override void OnParse(FilteredChannelCollection model, Communication.Galaxie.Model.FilteredChannelCollection communicationModel)
	{
		model.CanSelectMoreTag = communicationModel.CanSelectMoreTag;
		model.PerfectMatchCount = communicationModel.PerfectMatchCount;
		
		// FilteredChannels is replaced by a freshly parsed list on every parse, not merged.
		model.FilteredChannels = ModelParserFactory.GetParser<ModelParserPaginatedList>().Parse(communicationModel.PaginatedFilteredChannels);
	}
}
