namespace Communication.Galaxie
{
    /// <summary>
    /// Values are fixed numbers sent to the server, so do not renumber them.
    /// </summary>
    public enum LikeableType
    {
        Artist = 0,
        Channel = 1,
        Track = 2,
        Concert = 3,
        Karaoke = 4,
        // LikeableStatusStore's name for a track (it adds a Track to the liked list, as FavoriteManager does for Track).
        Song = Track
    };
}
