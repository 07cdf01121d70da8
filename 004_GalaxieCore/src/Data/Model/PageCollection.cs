/*
 * A labelled collection of sections that makes up one page.
 */
namespace Galaxie.Core.Data.Model
{
    public class PageCollection : DataCollectionModelExtension<Section>
    {
        public string Label { get; set; }
    }
}
