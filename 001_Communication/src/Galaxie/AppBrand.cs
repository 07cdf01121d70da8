namespace Communication.Galaxie
{
    /// <summary>
    /// Brand of the running app.
    /// </summary>
    public enum AppBrand
    {
        // The main app, under each name its callers use.
        Music,
        MUSIC = Music,
        MainApp = Music,
        Galaxie = Music,
        GALAXIE = Music,
        Stingray = Music,
        STINGRAY = Music,
        StingRay = Music,
        Radioking = Music,

        // The business app.
        Business,
        GalaxieTV = Business,
        RadiokingBusiness = Business,

        // Other brands the code tests for.
        BrareDor = 2,
        ChromecastDefault = 3,
        DARFM = 4,
        Deezer = 5,
        Dorlenor = 6,
        Lvei = 14,
        GLZ_WEBRADIO = 8,
        GalaxieApp = 10,
        Lamour = 12,
        LastLaugh = 13,
        MyCanalDe = 15,
        Navidrome = 16,
        RadioMusic = 17,
        ReactNative = 20,
        Samsung = 22,
        Sirius = 23,
        SomaFM = 24,
        StingrayMedia = 27,
        Test = 28,
        Vibes = 29,
        radio_maria = 30
    }
}
