namespace Communication.Galaxie
{
    /// <summary>
    /// Audio quality levels, in ascending order.
    /// </summary>
    public enum AudioQuality
    {
        Normal,
        High,
        Ultra,
        AacHigh = 3,
        AacMax = 4,
        AacRegular = 5,
        Automatic = 6,
        M3u8Aac64Kbps = 7,
        Maxiumum = Ultra,
        Regular = Normal
    }
} 
