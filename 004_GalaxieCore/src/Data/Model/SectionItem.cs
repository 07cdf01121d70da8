/*
 * Holds one entry of a section, which may carry a channel, a hero banner or a link plus an item
 * type string, and gives it value equality over those four properties.
 */
namespace Galaxie.Core.Data.Model
{
    public class SectionItem : DataModelExtension
    {
        public Channel Channel { get; set; }
        
        public HeroBannerItem HeroBanner { get; set; }

        public string ItemType { get; set; }
        
        public LinkItem LinkItem { get; set; }

        /// <summary>
        /// Equality holds only when the other object is a SectionItem and all four properties
        /// compare equal with ==. Any other type, including null, gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is SectionItem item)
            {
                if (Channel == item.Channel &&
                    HeroBanner == item.HeroBanner &&
                    ItemType == item.ItemType &&
                    LinkItem == item.LinkItem)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Folds the four hash codes in declaration order, multiplying the running value by 397
        /// before each XOR and using 0 for a null property.
        /// </summary>
        public override int GetHashCode()
        {
            return ((((((Channel != null 
                ? Channel.GetHashCode()
                : 0) * 397) 
                       ^ (HeroBanner != null 
                           ? HeroBanner.GetHashCode()
                           : 0)) * 397) 
                       ^ (ItemType != null 
                           ? ItemType.GetHashCode()
                           : 0)) * 397) 
                       ^ (LinkItem != null 
                           ? LinkItem.GetHashCode()
                           : 0);
        }
    }
}
