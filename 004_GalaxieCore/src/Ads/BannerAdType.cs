namespace Galaxie.Core.Ads
{
    /// <summary>
    /// Kind of banner, which decides its size (see AdsConstant).
    /// </summary>
    public enum BannerAdType
    {
        PhoneBanner,
        TabletBanner,
        BigBox
    }
}
