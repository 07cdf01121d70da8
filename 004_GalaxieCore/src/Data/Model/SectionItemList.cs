/*
 * Collection model of SectionItem entries that adds a public ItemTruncated flag.
 */
namespace Galaxie.Core.Data.Model
{
    public class SectionItemList : DataCollectionModelExtension<SectionItem>
    {
        public bool ItemTruncated;
    }
}
