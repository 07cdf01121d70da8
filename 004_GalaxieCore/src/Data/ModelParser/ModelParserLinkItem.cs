/*
 * Copies the six display and navigation fields of a link item onto the core LinkItem, overwriting
 * each on every parse, even with empty values.
 */
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Data.ModelParser;

internal class ModelParserLinkItem : ModelParserNotStorable<LinkItem, Communication.Galaxie.Model.LinkItem>
{
	public ModelParserLinkItem(IModelParserFactory modelParserFactory) : base(modelParserFactory)
	{
	}

	protected override void OnParse(LinkItem model, Communication.Galaxie.Model.LinkItem communicationModel)
	{
		model.Label = communicationModel.Label;
		model.SubLabel = communicationModel.SubLabel;
		model.SectionItemID = communicationModel.SectionItemID;
		model.UrlImage = communicationModel.UrlImage;
		model.UrlLink = communicationModel.UrlLink;
		model.CustomDimension = communicationModel.CustomDimension;
	}
}
