using System.Collections.Generic;

namespace Communication.Galaxie.Model
{
    /// <summary>
    /// The images of the carousel.
    /// </summary>
    public class CarouselImageItemList : DataModel
    {
        public IList<CarouselImageItem> CarouselImageItems { get; set; } = new List<CarouselImageItem>();
    }
}
