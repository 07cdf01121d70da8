/*
 * Parses an exclusivities group as a storable model keyed by its Id. It copies the name and
 * replaces the channel collection with channels from the channel parser.
 */
using Galaxie.Core.Data.Model;
using Galaxie.Core.Service;
using Communication.Galaxie.Model;
using Channel = Galaxie.Core.Data.Model.Channel;
using Exclusivities = Galaxie.Core.Data.Model.Exclusivities;

namespace Galaxie.Core.Data.ModelParser;

internal class ModelParserExclusivities : ModelParserStorable<Exclusivities, Communication.Galaxie.Model.Exclusivities>
{
	public ModelParserExclusivities(IDataStorage dataStorage, IFavoriteListener favoriteListener, ILikeableStatusStore likeableStatusStore, IModelParserFactory modelParserFactory) : base(dataStorage, favoriteListener, likeableStatusStore, modelParserFactory)
	{
	}
	
	protected override string GetStorableId(Communication.Galaxie.Model.Exclusivities communicationModel)
	{
		return communicationModel.Id;
	}

	protected override void OnParse(Exclusivities model, Communication.Galaxie.Model.Exclusivities communicationModel)
	{
		// Id and Name are overwritten unconditionally.
		model.Id = GetStorableId(communicationModel);
		model.Name = communicationModel.Name;

		var channelParser = ModelParserFactory.GetParser<ModelParserChannel>();
		
		// An empty incoming Channels list leaves the current channels in place, since ReplaceList
		// only replaces when items arrive. Its result is not used.
		ReplaceList<Channel, Communication.Galaxie.Model.Channel>(model, communicationModel.Channels, channelParser);
	}
}
