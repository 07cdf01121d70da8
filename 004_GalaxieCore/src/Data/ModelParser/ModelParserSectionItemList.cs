/*
 * Copies the truncation flag, whose incoming name is ItemsTruncated and whose model name is
 * ItemTruncated. The received section items are then handed with the section item parser to the
 * base ReplaceList.
 */
using Communication.Galaxie;
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Data.ModelParser
{
    class ModelParserSectionItemList : ModelParserNotStorable<Data.Model.SectionItemList, Communication.Galaxie.Model.SectionItemList>
    {
        public ModelParserSectionItemList ( IModelParserFactory modelParserFactory ) : base ( modelParserFactory )
        {
        }

        protected override void OnParse ( Data.Model.SectionItemList model, Communication.Galaxie.Model.SectionItemList communicationModel )
        {
            model.ItemTruncated = communicationModel.ItemsTruncated;

            ModelParserSectionItem modelParserSectionItem = ModelParserFactory.GetParser<ModelParserSectionItem>();
            ReplaceList ( model, communicationModel.SectionItems, modelParserSectionItem );
        }
    }
}
