/*
 * Carousel entry pairing an image address with a link address, keyed by Id.
 */
namespace Galaxie.Core.Data.Model {

    public class CarouselImageItem : DataModelExtension {

        public string Id { get; set; }
        
        public string ImageUrl { get; set; }
        
        public string LinkUrl { get; set; }

    }

}
