/*
 * Converts a received section. The label, visibility flags, refresh flag, item type and link
 * fields are copied, and the section type is mapped between the two enums by matching name. The
 * items are then handed to the base ReplaceList with the section item parser.
 */
using Communication.Galaxie;
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Data.ModelParser
{
    class ModelParserSection : ModelParserNotStorable<Data.Model.Section, Communication.Galaxie.Model.Section>
    {
        public ModelParserSection ( IModelParserFactory modelParserFactory ) : base ( modelParserFactory )
        {
        }

        protected override void OnParse ( Data.Model.Section model, Communication.Galaxie.Model.Section communicationModel )
        {
            ModelParserSectionItem modelParserSectionItem = ModelParserFactory.GetParser<ModelParserSectionItem>();

            model.SectionID = communicationModel.SectionID;
            model.Label = communicationModel.Label;
            model.IsForceAlwaysVisible = communicationModel.IsForceAlwaysVisible;
            model.IsForceAlwaysInvisible = communicationModel.IsForceAlwaysInvisible;
            model.IsRefreshable = communicationModel.IsRefreshable;
            model.ItemType = communicationModel.ItemType;
            model.LinkLabel = communicationModel.LinkLabel;
            model.UrlLink = communicationModel.UrlLink;

            // Only the six listed values are mapped. Any other incoming value leaves
            // model.SectionType as it was, so a new server value needs its own case here.
            switch ( communicationModel.SectionType )
            {
                case Communication.Galaxie.Model.SectionType.Provider:
                    model.SectionType = Data.Model.SectionType.Provider;
                    break;
                case Communication.Galaxie.Model.SectionType.HeroBanner:
                    model.SectionType = Data.Model.SectionType.HeroBanner;
                    break;
                case Communication.Galaxie.Model.SectionType.Channel:
                    model.SectionType = Data.Model.SectionType.Channel;
                    break;
                case Communication.Galaxie.Model.SectionType.Link:
                    model.SectionType = Data.Model.SectionType.Link;
                    break;
                case Communication.Galaxie.Model.SectionType.Unknown:
                    model.SectionType = Data.Model.SectionType.Unknown;
                    break;
                case Communication.Galaxie.Model.SectionType.Ad:
                    model.SectionType = Data.Model.SectionType.Ad;
                    break;
            }

            // ReplaceList is a base-class method that receives the incoming items and the per-item
            // parser. The item parser is fetched once, above, so one instance serves all items.
            ReplaceList ( model, communicationModel.SectionItems, modelParserSectionItem );
        }
    }
}
