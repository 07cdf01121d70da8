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
        Song = 5
    };
}
