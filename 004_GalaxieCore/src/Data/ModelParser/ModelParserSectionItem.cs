/*
 * Converts a section item, copying its item type and parsing whichever of channel, hero banner and
 * link item are present. Each parser is fetched from the factory only when its part exists. A
 * missing part leaves the model's matching property untouched, so a reused model can keep an older
 * value.
 */
using Communication.Galaxie;
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Data.ModelParser
{
    class ModelParserSectionItem : ModelParserNotStorable<Data.Model.SectionItem, Communication.Galaxie.Model.SectionItem>
    {
        public ModelParserSectionItem ( IModelParserFactory modelParserFactory ) : base ( modelParserFactory )
        {
        }

        protected override void OnParse ( Data.Model.SectionItem model, Communication.Galaxie.Model.SectionItem communicationModel )
        {
            model.ItemType = communicationModel.ItemType;


            if ( communicationModel.Channel != null )
            {
                ModelParserChannel modelParserChannel = ModelParserFactory.GetParser<ModelParserChannel>();
                model.Channel = modelParserChannel.Parse( communicationModel.Channel );
            }

            if ( communicationModel.HeroBanner != null )
            {
                ModelParserHeroBannerItem heroBannerItem = ModelParserFactory.GetParser<ModelParserHeroBannerItem>();
                model.HeroBanner = heroBannerItem.Parse( communicationModel.HeroBanner );
            }

            if ( communicationModel.LinkItem != null )
            {
                ModelParserLinkItem linkItem = ModelParserFactory.GetParser<ModelParserLinkItem>();
                model.LinkItem = linkItem.Parse( communicationModel.LinkItem );
            }

        }
    }
}
