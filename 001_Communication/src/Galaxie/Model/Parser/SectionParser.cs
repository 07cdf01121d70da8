/*
 * Maps a protobuf section onto a Section model. It copies the label, link and visibility flags
 * directly and derives SectionType from the item type string.
 */
namespace Communication.Galaxie.Model.Parser
{
    internal class SectionParser
    {
        private const string HERO_BANNER_TYPE = "HERO_BANNER_ITEM";
        private const string CHANNEL_TYPE = "CHANNEL_ITEM";
        private const string LINK_TYPE = "LINK_ITEM";

        public virtual Section Parse( com.cyrodor.galaxie.api.proto.GSection proto )
        {
            var model = new Section
            {
                SectionID = proto.section_id,
                Label = proto.label,
                UrlLink = proto.url_link,
                ItemType = proto.item_type,
                LinkLabel = proto.link_label,
                IsForceAlwaysVisible = proto.is_force_always_visible,
                IsForceAlwaysInvisible = proto.is_force_always_invisible,
                IsRefreshable = proto.is_refresheable,
                IsScrollable = proto.is_scrollable,
                SectionType = GetSectionType( proto.item_type )
            };
            return model;
        }

        /// <summary>
        /// An exact, case-sensitive match: "HERO_BANNER_ITEM" gives HeroBanner, "CHANNEL_ITEM"
        /// gives Channel and "LINK_ITEM" gives Link. Anything else, including null or lowercase
        /// "hero_banner_item", gives Unknown.
        /// </summary>
        private static SectionType GetSectionType( string itemType )
        {
            switch ( itemType )
            {
                case HERO_BANNER_TYPE:
                    return SectionType.HeroBanner;
                case CHANNEL_TYPE:
                    return SectionType.Channel;
                case LINK_TYPE:
                    return SectionType.Link;
                default:
                    return SectionType.Unknown;
            }
        }
    }
}
