namespace Communication.Galaxie
{
    /// <summary>
    /// Kinds of channel.
    /// </summary>
    public enum ChannelType
    {
        Standard,
        Vibe,
        Radio,
        Mix,
        Meta,
        Basic = 5,
        FlagShip = 6,
        HLS = 7,
        Premium = 8,
        Program = 9,
        Provider = 10,
        PublicityBanner = 11,
        Specialized = 12,
        TUNER = 13,
        Video = 15,
        // PlayerTuner's name for the user's own mix (MixManager's channels), which the server sends as MIX.
        UserMix = Mix
    }
}
