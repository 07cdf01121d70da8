namespace Communication.Galaxie
{
    /// <summary>
    /// Brand of the running app.
    /// </summary>
    public enum AppBrand
    {
        Music,
        Business,
        BrareDor = 2,
        ChromecastDefault = 3,
        DARFM = 4,
        Deezer = 5,
        Dorlenor = 6,
        GALAXIE = 7,
        GLZ_WEBRADIO = 8,
        Galaxie = GALAXIE,
        GalaxieApp = 10,
        GalaxieTV = 11,
        Lamour = 12,
        LastLaugh = 13,
        MUSIC = Music,
        MainApp = 14,
        MyCanalDe = 15,
        Navidrome = 16,
        RadioMusic = 17,
        Radioking = 18,
        RadiokingBusiness = 19,
        ReactNative = 20,
        STINGRAY = 21,
        Samsung = 22,
        Sirius = 23,
        SomaFM = 24,
        StingRay = STINGRAY,
        Stingray = STINGRAY,
        StingrayMedia = 27,
        Test = 28,
        Vibes = 29,
        radio_maria = 30
    }
}
