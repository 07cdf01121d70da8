/*
 * Builds meta channel info from protobuf in three levels. Parse walks the categories,
 * ParseCategory walks each category's options, and ParseCategoryOption turns one option into a
 * model object. Every list becomes an array in received order.
 */
using System.Collections.Generic;
using System.Linq;
using com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Model.Parser
{
    internal class MetaChannelInfoParser
    {
        public virtual MetaChannelInfo Parse(GMetaChannelInfo proto)
        {
            List<MetaChannelCategory> categories = new List<MetaChannelCategory>();
            foreach (GMetaChannelCategory category in proto.meta_channel_categories)
            {
                categories.Add(ParseCategory(category));
            }
            return new MetaChannelInfo(categories.ToArray());
        }

        private MetaChannelCategory ParseCategory(GMetaChannelCategory proto)
        {
            List<MetaChannelCategoryOption> options = new List<MetaChannelCategoryOption>();
            foreach (GMetaChannelCategoryOption option in proto.category_options)
            {
                options.Add(ParseCategoryOption(option));
            }
            // SelectedOption is parsed into a new object from selected_category_options. It is
            // therefore never the same instance as the matching entry in the options array, so a
            // reference comparison against that array will not match.
            return new MetaChannelCategory(proto.id, proto.localized_label, options.ToArray())
            {
                SelectedOption = ParseCategoryOption(proto.selected_category_options)
            };
        }

        private MetaChannelCategoryOption ParseCategoryOption(GMetaChannelCategoryOption proto)
        {
            // The protobuf id is narrowed to int by an explicit cast before being passed to the
            // option constructor.
            return new MetaChannelCategoryOption(proto.localized_description, (int)proto.id, proto.localized_label);
        }
    }
}
