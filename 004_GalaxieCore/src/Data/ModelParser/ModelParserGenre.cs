/*
 * Extends the category parser for genres. After the shared id, name and icon handling, it adds the
 * vibe code and the genre's channels.
 */
using Galaxie.Core.Data.Model;
using Galaxie.Core.Service;
using Communication.Galaxie.Model;
using Channel = Galaxie.Core.Data.Model.Channel;
using Genre = Galaxie.Core.Data.Model.Genre;

namespace Galaxie.Core.Data.ModelParser;

internal class ModelParserGenre : ModelParserCategory<Genre>
{
	public ModelParserGenre(IDataStorage dataStorage, IFavoriteListener favoriteListener, ILikeableStatusStore likeableStatusStore, IModelParserFactory modelParserFactory) : base(dataStorage, favoriteListener, likeableStatusStore, modelParserFactory)
	{
	}
	
	protected override void OnParse(Genre model, Communication.Galaxie.Model.Genre communicationModel)
	{
		// Runs first, so Id, Name and Icons are set before the genre-specific fields.
		base.OnParse(model, communicationModel);

		var channelParser = ModelParserFactory.GetParser<ModelParserChannel>();

		model.VibeCode = communicationModel.VibeCode;

		// Channels are replaced only when the payload has at least one, so an empty list keeps the
		// current ones.
		ReplaceList<Channel, Communication.Galaxie.Model.Channel>(model, communicationModel.Channels, channelParser);
	}
}
