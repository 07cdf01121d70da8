/*
 * Copies a carousel item's id, link and image address onto the core model, overwriting all three
 * on every parse with whatever arrives.
 */
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Data.ModelParser;

internal class ModelParserCarouselImageItem : ModelParserNotStorable<CarouselImageItem, Communication.Galaxie.Model.CarouselImageItem>
{
	public ModelParserCarouselImageItem(IModelParserFactory modelParserFactory) : base(modelParserFactory)
	{
	}

	protected override void OnParse(CarouselImageItem model, Communication.Galaxie.Model.CarouselImageItem communicationModel)
	{
		model.Id = communicationModel.Id;
		model.LinkUrl = communicationModel.LinkUrl;
		model.ImageUrl = communicationModel.ImageUrl;
	}
}
