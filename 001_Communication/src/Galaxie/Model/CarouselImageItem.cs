namespace Communication.Galaxie.Model
{
    /// <summary>
    /// An image of the carousel.
    /// </summary>
    public class CarouselImageItem : DataModel
    {
        public string Id { get; set; }
        public string ImageUrl { get; set; }
        public string LinkUrl { get; set; }
    }
}
