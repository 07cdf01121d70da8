/*
 * Maps a contact-us category onto its core model through the storable base, which identifies it by
 * its Key rather than an Id.
 */
using Galaxie.Core.Data.Model;
using Galaxie.Core.Service;
using Communication.Galaxie.Model;
using ContactUsCategory = Galaxie.Core.Data.Model.ContactUsCategory;

namespace Galaxie.Core.Data.ModelParser;

internal class ModelParserContactUsCategory : ModelParserStorable<ContactUsCategory, Communication.Galaxie.Model.ContactUsCategory>
{
	public ModelParserContactUsCategory(IDataStorage dataStorage, IFavoriteListener favoriteListener, ILikeableStatusStore likeableStatusStore, IModelParserFactory modelParserFactory) : base(dataStorage, favoriteListener, likeableStatusStore, modelParserFactory)
	{
	}
	
	/// <summary>
	/// For this type, Key rather than Id is the storable identifier.
	/// </summary>
	protected override string GetStorableId(Communication.Galaxie.Model.ContactUsCategory communicationModel)
	{
		return communicationModel.Key;
	}

	protected override void OnParse(ContactUsCategory model, Communication.Galaxie.Model.ContactUsCategory communicationModel)
	{
		// Both fields are overwritten on every parse.
		model.Text = communicationModel.Text;
		model.Key = communicationModel.Key;
	}
}
