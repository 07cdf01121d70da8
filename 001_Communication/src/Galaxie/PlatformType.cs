/*
 * Platform codes with explicit numbers up to 33, so reordering members never changes a value sent
 * or stored.
 */
namespace Communication.Galaxie
{
    public enum PlatformType
    {
        Iphone = 0,
        Ipad = 1,
        Android = 2,
        AndroidTablet = 3,
        Web = 4,
        Mediaroom = 5,
        DreamGallery = 6,
        GalaxieWebsite = 7,
        MusicWebsites = 8,
        Metrological = 9,
        Arris = 10,
        Espial = 11,
        SmartTvDemo = 12,
        PseudoGenerator = 13,
        Sonos = 14,
        Watermark = 15,
        Tivo = 16,
        Embed = 17,
        SmcUsb = 18,
        Adth = 19,
        Chromecast = 20,
        FuturePlatform1 = 21,
        FuturePlatform2 = 22,
        FuturePlatform3 = 23,
        Teo = 24,
        WebBusiness = 25,
        Osecloud = 26,
        KaraokeApi = 27,
        IOS = 28,
        /// <summary>
        /// Ios is an alias of IOS, both 28; parsing either name gives the same value, and ToString
        /// may print either.
        /// </summary>
        Ios = IOS,
        ThirdPlatform = 30,
        TvBox = 31,
        WindowsPhone = 32,
        WindowsTablet = 33
    }
}
