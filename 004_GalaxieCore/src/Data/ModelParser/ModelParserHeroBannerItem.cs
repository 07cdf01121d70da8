/*
 * Copies a hero banner item's section id, image address, link and label onto the core model,
 * overwriting all four on every parse.
 */
using Galaxie.Core.Data.Model;
using Communication.Galaxie.Model;
using HeroBannerItem = Galaxie.Core.Data.Model.HeroBannerItem;

namespace Galaxie.Core.Data.ModelParser;

internal class ModelParserHeroBannerItem : ModelParserNotStorable<HeroBannerItem, Communication.Galaxie.Model.HeroBannerItem>
{
	public ModelParserHeroBannerItem(IModelParserFactory modelParserFactory) : base(modelParserFactory)
	{
	}

	protected override void OnParse(HeroBannerItem model, Communication.Galaxie.Model.HeroBannerItem communicationModel)
	{
		model.SectionItemID = communicationModel.SectionItemID;
		model.UrlImage = communicationModel.UrlImage;
		model.UrlLink = communicationModel.UrlLink;
		model.Label = communicationModel.Label;
	}
}
