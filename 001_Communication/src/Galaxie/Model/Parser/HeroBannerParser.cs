/*
 * Copies a hero banner item's section id, link URL, image URL and label into a new model item; the
 * URLs stay plain strings.
 */
using com.cyrodor.galaxie.api.proto;
using Communication.Galaxie.Model;

namespace Communication.Galaxie.Model.Parser {
    internal class HeroBannerParser
    {
        public HeroBannerItem Parse(GHeroBannerItem proto)
        {
            return new HeroBannerItem(){
                SectionItemID = proto.section_item_id,
                UrlLink = proto.url_link,
                UrlImage = proto.url_image,
                Label = proto.label
            };
        }
    }
}
