/*
 * Maps a communication-layer artist onto the core Artist model, using the storable base for lookup
 * and like-state handling. Optional text fields are only overwritten when the incoming value is
 * non-empty, so a sparse payload keeps data learned earlier. The picture is handed to the image
 * parser.
 */
using System;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Service;

namespace Galaxie.Core.Data.ModelParser;

internal class ModelParserArtist : ModelParserStorable<Artist, Communication.Galaxie.Model.Artist>
{
	public ModelParserArtist(IDataStorage dataStorage, IFavoriteListener favoriteListener, ILikeableStatusStore likeableStatusStore, IModelParserFactory modelParserFactory) : base(dataStorage, favoriteListener, likeableStatusStore, modelParserFactory)
	{
	}
	
	/// <summary>
	/// The storable key for an artist is the communication Id, unchanged.
	/// </summary>
	protected override string GetStorableId(Communication.Galaxie.Model.Artist communicationModel)
	{
		return communicationModel.Id;
	}

	protected override void OnParse(Artist model, Communication.Galaxie.Model.Artist communicationModel)
	{
		// Id and InfoNotAvailable are overwritten on every parse; the text fields below are not.
		model.Id = GetStorableId(communicationModel);
		model.InfoNotAvailable = communicationModel.InfoNotAvailable;
		if (!String.IsNullOrEmpty(communicationModel.Biography))
		{
			model.Biography = communicationModel.Biography;
		}

		if (!String.IsNullOrEmpty(communicationModel.Name))
		{
			model.Name = communicationModel.Name;
		}
				
		if ( !String.IsNullOrEmpty(communicationModel.NameHighlightCoordinates))
		{
			model.NameHighlightCoordinates = communicationModel.NameHighlightCoordinates;
		}

		// Like status is synced before the picture step, because the early return below would
		// otherwise skip it.
		SyncLikeStatus(model, communicationModel.LikeStatus);

		// Returning here leaves any existing Picture untouched, and anything added after this line
		// is skipped when no picture arrives.
		if (communicationModel.Picture == null) return;
		
		// A first picture gets a new ImageData; otherwise the existing instance goes to the
		// two-argument Parse, so the artist keeps the same Picture reference.
		if (model.Picture == null)
		{
			model.Picture = ModelParserFactory.GetParser<ModelParserImage>().Parse(communicationModel.Picture);
		}
		else
		{
			ModelParserFactory.GetParser<ModelParserImage>().Parse(model.Picture, communicationModel.Picture);
		}
	}
}
