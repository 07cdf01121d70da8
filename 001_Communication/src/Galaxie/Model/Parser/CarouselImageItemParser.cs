/*
 * Copies the id, image address and link address of a carousel image proto into a new carousel
 * image item, field for field.
 */
using com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Model.Parser
{
    /// <summary>
    /// Reads one carousel image.
    /// </summary>
    internal class CarouselImageItemParser
    {
        public virtual CarouselImageItem Parse(GCarouselImage proto)
        {
            return new CarouselImageItem
            {
                Id = proto.id,
                ImageUrl = proto.image_url,
                LinkUrl = proto.link_url
            };
        }
    }
}
