/*
 * Wraps a platform banner-ad implementor and hosts it in a fixed-size layout container. The
 * constructor obtains the implementor from PropertyImplementorFactory for this element. The type,
 * size, load, show and hide calls are all forwarded to it. Setting BannerAdType also sets
 * BannerSize, which resizes and centres the element. Initialize adds a label child, initializes
 * the implementor with the ad unit and starts relaying its events through OnBannerAdEvent. Dispose
 * detaches that relay and disposes the implementor once.
 */
using System;
using System.Collections.Generic;
using Galaxie.Core.Ads;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Resources;
using Stingray.UI;
using Stingray.UI.Factory;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Component
{
    public sealed class BannerAdElement : UIElementAbsoluteContainer, IBannerAdElement
    {
        /// <summary>
        /// Every call reaches the implementor through a cast to IBannerAdProperty, and Dispose also
        /// casts it to IDisposable.
        /// </summary>
        private readonly IBannerAdPropertyImp bannerAdImp;

        private BannerAdType bannerAdType;
        private Size         bannerSize;

        public BannerAdElement()
        {
            bannerAdImp = PropertyImplementorFactory.Instance.MakeProperty<IBannerAdPropertyImp>(this);
        }

        public BannerAdType BannerAdType
        {
            get => bannerAdType;
            set
            {
                bannerAdType = value;
                // Each known type maps to a fixed AdsConstant size and any other value throws.
                // Assigning BannerSize here resizes the element and passes the size to the
                // implementor before the type is passed on.
                switch (bannerAdType)
                {
                    case BannerAdType.PhoneBanner:
                        BannerSize = AdsConstant.PHONE_BANNER_AD_SIZE;
                        break;
                    case BannerAdType.TabletBanner:
                        BannerSize = AdsConstant.TABLET_BANNER_AD_SIZE;
                        break;
                    case BannerAdType.BigBox:
                        BannerSize = AdsConstant.BIGBOX_AD_SIZE;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }

                ((IBannerAdProperty) bannerAdImp).BannerAdType = bannerAdType;
            }
        }

        public Size BannerSize
        {
            get => bannerSize;
            set
            {
                bannerSize                   = value;
                // Height and Width are truncated to int for layout, so 320.7 becomes 320. The
                // implementor still receives the untruncated Size.
                Height                       = (int) BannerSize.Height;
                Width                        = (int) BannerSize.Width;
                HorizontalLayoutGravity      = LayoutGravity.Center;
                VerticalLayoutGravity        = LayoutGravity.Center;
                ((IBannerAdProperty) bannerAdImp).BannerSize = bannerSize;
            }
        }

        public bool IsDisposed { get; private set; }

        public event Action<BannerAdEvent> OnBannerAdEvent;

        public void HideAd()
        {
            ((IBannerAdProperty) bannerAdImp).HideAd();
        }

        public void Initialize(string adUnit)
        {
            // The label is added as a child before the implementor is initialized.
            TextElement textElement = new TextElement
                                      {
                                              WidthMode             = SizeMode.Exact,
                                              HeightMode            = SizeMode.Exact,
                                              Text                  = Strings.Advertisement,
                                              Font                  = Fonts.NORMAL.WithSize(FontDimensions.MEDIUM_FONT_SIZE),
                                              BackgroundColor       = Colors.GrayLight28,
                                              TextColor             = Colors.GrayDark4D,
                                              HorizontalLayoutGravity = LayoutGravity.Center,
                                      };
            AddChild(textElement);
            ((IBannerAdProperty) bannerAdImp).Initialize(adUnit);
            ((IBannerAdProperty) bannerAdImp).OnBannerAdEvent += OnBannerAdEventFromImp;
        }

        public void LoadAd(IDictionary<string, string> customParams)
        {
            ((IBannerAdProperty) bannerAdImp).LoadAd(customParams);
        }

        public void ShowAd()
        {
            ((IBannerAdProperty) bannerAdImp).ShowAd();
        }

        protected override void Dispose(bool disposing)
        {
            // The IsDisposed flag keeps the unsubscribe and the implementor disposal to a single
            // run. base.Dispose is still called every time.
            if (disposing && !IsDisposed)
            {
                IsDisposed = true;
                ((IBannerAdProperty) bannerAdImp).OnBannerAdEvent -= OnBannerAdEventFromImp;
                ((IDisposable) bannerAdImp).Dispose();
            }

            base.Dispose(disposing);
        }

        private void OnBannerAdEventFromImp(BannerAdEvent bannerAdEvent)
        {
            OnBannerAdEvent?.Invoke(bannerAdEvent);
        }
    }
}
