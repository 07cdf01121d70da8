/*
 * Holds an artist as the artist parser builds it; Picture stays null without a picture, and
 * LikeStatus is Unsetted when the proto leaves it unspecified.
 */
namespace Communication.Galaxie.Model
{
    /// <summary>
    /// An artist.
    /// </summary>
    public class Artist : DataModel
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Biography { get; set; }
        public Image Picture { get; set; }
        public LikeStatus LikeStatus { get; set; }
        public string NameHighlightCoordinates { get; set; }
        public bool InfoNotAvailable { get; set; }
    }
}
