/*
 * Puts a single big-box banner ad into the home page as one section. The constructor fetches the
 * banner ad manager and the homepage ads feature from the service locator. CreateView builds the
 * ad element and registers it with the manager, Refresh asks the manager to reload it, and Dispose
 * unregisters it.
 */
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style;
using Galaxie.Core.Ads;
using Galaxie.Core.Features;
using Galaxie.Core.Page.Component;


namespace Galaxie.Core.Page.View.HomeSectionViews {
public class AdSectionView : UIElementAbsoluteContainer, ISectionView
{
    private readonly IBannerAdsManager bannerAdsManager;
    private readonly HomepageAdsFeature homepageAdsFeature;

    /// <summary>
    /// Stays null until CreateView runs, so Refresh and Dispose depend on CreateView having been
    /// called first.
    /// </summary>
    private IBannerAdElement bannerAdElement;

    public AdSectionView()
    {
        bannerAdsManager = Stingray.UI.Core.API.Service.ServiceLocator.GetService<IBannerAdsManager>();
        homepageAdsFeature = Stingray.UI.Core.API.Service.ServiceLocator.GetService<IFeatureService>().GetFeature<HomepageAdsFeature>();
    }

    public int Position { get; set; }

    public void CreateView()
    {
        bannerAdElement = new BannerAdElement{
            BannerAdType = BannerAdType.BigBox
        };
        // The element is added as a child before it is registered, so the manager receives an
        // element that is already in the view tree.
        AddChild(bannerAdElement);

        bannerAdsManager.AddBannerAd(bannerAdElement, false, homepageAdsFeature);
    }
    
    public void Refresh()
    {
        bannerAdsManager.RefreshBannerAd(bannerAdElement);
    }

    protected override void Dispose(bool disposing)
    {
        // The base class is disposed first, and the ad is removed from the manager only when
        // disposing is true.
        base.Dispose(disposing);
        if (disposing)
        {
            bannerAdsManager.RemoveBannerAd(bannerAdElement);
        }
    }
}
}
