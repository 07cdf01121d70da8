/*
 * Parses a page: it copies the label and rebuilds the sections through the section parser.
 */
using Communication.Galaxie.Model;
using Galaxie.Core.Data.Model;
using PageCollection = Galaxie.Core.Data.Model.PageCollection;
using Section = Galaxie.Core.Data.Model.Section;

namespace Galaxie.Core.Data.ModelParser;

internal class ModelParserPageCollection : ModelParserNotStorable<PageCollection, Communication.Galaxie.Model.PageCollection>
{
	public ModelParserPageCollection(IModelParserFactory modelParserFactory) : base(modelParserFactory)
	{
	}
	
	protected override void OnParse(PageCollection model, Communication.Galaxie.Model.PageCollection communicationModel)
	{
		var sectionParser = ModelParserFactory.GetParser<ModelParserSection>();

		model.Label = communicationModel.Label;

		// The section list is replaced only when the payload carries sections, so an empty
		// SectionList keeps those already on the page.
		ReplaceList<Section, Communication.Galaxie.Model.Section>(model, communicationModel.SectionList, sectionParser);
	}
}
