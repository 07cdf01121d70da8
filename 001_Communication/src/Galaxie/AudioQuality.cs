/*
 * Stream quality choices. AacRegular and Regular equal Normal (0), and Automatic is 6, leaving 3
 * to 5 unnamed.
 */
namespace Communication.Galaxie
{
    public enum AudioQuality
    {
        Normal,
        High,
        Ultra,
        AacHigh = High,
        AacMax = Ultra,
        AacRegular = Normal,
        Automatic = 6,
        M3u8Aac64Kbps = 7,
        Maxiumum = Ultra,
        Regular = Normal
    }
} 
