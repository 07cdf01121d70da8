/*
 * Copies an image's Id and Uri onto ImageData. Other parsers use it both to fill new images and to
 * update existing ones.
 */
using Galaxie.Core.Data.Model;
using Communication.Galaxie.Model;

namespace Galaxie.Core.Data.ModelParser;

internal class ModelParserImage : ModelParserNotStorable<ImageData, Communication.Galaxie.Model.Image>
{
	public ModelParserImage(IModelParserFactory modelParserFactory) : base(modelParserFactory)
	{
	}
	
	protected override void OnParse(ImageData model, Communication.Galaxie.Model.Image communicationModel)
	{
		model.Id = communicationModel.Id;
		model.Uri = communicationModel.Uri;
	}
}
