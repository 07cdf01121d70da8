/*
 * Copies a link item's section id, URLs, label and sub-label into a new LinkItem. The custom
 * dimension is converted through ProtobufUtil only when the message marks it as set.
 */
using com.cyrodor.galaxie.api.proto;
using Communication.Galaxie.Model;
using Communication.Galaxie.Request;

namespace Communication.Galaxie.Model.Parser
{
    internal class LinkItemParser
    {
        public LinkItem Parse(GLinkItem proto)
        {
            LinkItem linkItem = new LinkItem()
            {
                SectionItemID = proto.section_item_id,
                UrlLink = proto.url_link,
                UrlImage = proto.url_image,
                Label = proto.label,
                SubLabel = proto.sub_label
            };

            // When it is not specified, CustomDimension keeps the model's default value.
            if (proto.custom_dimensionSpecified)
            {
                linkItem.CustomDimension = ProtobufUtil.ToGalaxieCustomDimension(proto.custom_dimension);
            }

            return linkItem;
        }
    }
}
