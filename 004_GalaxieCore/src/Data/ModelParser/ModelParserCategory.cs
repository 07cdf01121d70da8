/*
 * Generic parser for any core Category subtype built from a communication Genre. Subclasses such
 * as the genre parser call this OnParse first and then add their own fields.
 */
using Galaxie.Core.Data.Model;
using Galaxie.Core.Service;
using Genre = Communication.Galaxie.Model.Genre;
using Category = Galaxie.Core.Data.Model.Category;

namespace Galaxie.Core.Data.ModelParser;

internal class ModelParserCategory<TCoreModel> : ModelParserStorable<TCoreModel, Genre>
	where TCoreModel : Category, new()
{

	public ModelParserCategory(IDataStorage dataStorage, IFavoriteListener favoriteListener, ILikeableStatusStore ILikeableStatusStore, IModelParserFactory modelParserFactory) : base(dataStorage, favoriteListener, ILikeableStatusStore, modelParserFactory)
	{
	}
	
	protected override string GetStorableId(Genre communicationModel)
	{
		return communicationModel.Id;
	}

	protected override void OnParse(TCoreModel model, Genre communicationModel)
	{
		// Id and Name are overwritten unconditionally, unlike the non-empty checks used for
		// artists and channels.
		model.Id = GetStorableId(communicationModel);
		model.Name = communicationModel.Name;

		// Without incoming icons the existing Icons stay. Otherwise they are created, or the
		// existing object is updated through the resource parser.
		if (communicationModel.Icons == null) return;
		
		if (model.Icons == null)
		{
			model.Icons = ModelParserFactory.GetParser<ModelParserResource>().Parse(communicationModel.Icons);
		}
		else
		{
			ModelParserFactory.GetParser<ModelParserResource>().Parse(model.Icons, communicationModel.Icons);
		}
	}
}
