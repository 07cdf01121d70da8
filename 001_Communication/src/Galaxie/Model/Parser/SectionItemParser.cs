/*
 * Converts a protobuf section item into a SectionItem, copying its type string and parsing at most
 * one payload.
 */
namespace Communication.Galaxie.Model.Parser
{
    internal class SectionItemParser
    {
        public virtual SectionItem Parse( com.cyrodor.galaxie.api.proto.GSectionItem proto )
        {
            var model = new SectionItem { ItemType = proto.item_type };

            // The checks run in the order channel, hero banner, link. Only the first non-null
            // payload is parsed, and if all three are null only ItemType is set.
            if ( proto.channel_item != null )
            {
                var itemParser = new Channel( );
                model.Channel = itemParser.Parse( proto.channel_item );
            }
            else if ( proto.hero_banner_item != null )
            {
                var itemParser = new HeroBannerParser( );
                model.HeroBanner = itemParser.Parse( proto.hero_banner_item );
            }
            else if ( proto.link_item != null )
            {
                var itemParser = new LinkItemParser( );
                model.LinkItem = itemParser.Parse( proto.link_item );
            }
            return model;
        }
    }
}
