/*
 * Builds and drives the tablet player: a gesture root holding a full-height player (a blurred
 * background and a stack with the logo row, channel title and cover carousel), a mini player bar,
 * a banner ad strip, and two bottom guidelines, one without the banner and one with it.
 * CreateElements has to run first, because it assigns the containers, animations and rotation
 * subscription that the other members use, and Dispose removes the subscription and the banner
 * registration. Maximize, minimize and drag calls turn a visibility percentage into an opacity for
 * the player stack and logo row, either animated or at once, while the mini player handles its own
 * fade. Rotation re-pads the channel title and resizes the carousel. The title is rebuilt only
 * when the channel's name, number or like status changes.
 */
using System;
using Communication.Galaxie;
using Galaxie.Core.Ads;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Features;
using Galaxie.Core.Page.Component;
using Galaxie.Core.Page.Text;
using Galaxie.Core.Resources;
using Galaxie.Core.Service;
using Stingray.UI.Animation;
using Stingray.UI.Animation.Implementation;
using Stingray.UI.Device;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Rotation;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.View.Player
{
    //======================================================================
    // class TabletPlayerView
    //======================================================================
    public class TabletPlayerView: BasePlayerView
    {
        #region Constants

        /// <summary>
        /// Height of the upgrade and create-account buttons in the logo row.
        /// </summary>
        private const int PROVIDER_LOGO_HEIGHT = 25;

        #endregion


        #region Members

        /// <summary>
        /// Both services are registered with instanceHolder in the constructor, and that holder is
        /// disposed in Dispose.
        /// </summary>
        private readonly IBannerAdsManager     bannerAdsManager;
        private readonly InstanceHolder        instanceHolder;
        private readonly IRotationService      rotationService;

        private ConstraintContainer bannerAdContainer;

        /// <summary>
        /// Registered with bannerAdsManager in CreateElements and removed again in Dispose.
        /// </summary>
        private IBannerAdElement    bannerAdElement;

        private bool                bannerAdVisible;
        private IGuidelineElement           bottomGuideline;
        private IGuidelineElement           bottomGuidelineWithAds;
        private IUIElement                  carouselContainer;
        private ConstraintContainer         gestureRoot;
        private IUIElementContainer         logoContainer;
        private IAlphaAnimation             logosVisibilityAnimation;
        private IImageElement               stingrayLogoLeft;
        private IImageElement               stingrayLogoRight;
        private IUIElement                  miniPlayerRoot;
        private TabletMiniPlayerView        miniPlayerView;
        private UIElementStackContainer     playerContainer;
        private IUIElementContainer         playerRoot;
        private IAlphaAnimation             playerVisibilityAnimation;
        private ITextElement                channelNameElement;
        private ITextElement                channelTitle;
        /// <summary>
        /// Holds the last rendered name, number and like status, which UpdateChannelAttributedText
        /// compares to skip rebuilds, plus HasMenuIcon, which gates title clicks.
        /// </summary>
        private DecoratedTitleInfo          decoratedChannel;
        /// <summary>
        /// The external callback set by SetChannelClickAction. ChannelClickAction calls it only for
        /// channels that show the menu icon.
        /// </summary>
        private Action<IUIElement>                  channelClickAction;

        #endregion


        #region Public override properties

        public override ConstraintContainer GestureRoot => gestureRoot;

        public override IPlayerControlsView PlayerControlsView => miniPlayerView.PlayerControls;

        public override IUIElement PlayerRoot => playerRoot;

        public override IPlayerCoverOverlayView CoverOverlayView { get; } = new TabletPlayerCoverOverlayView();


        /// <summary>
        /// The smart tuner ends where the mini player's frame begins.
        /// </summary>
        public override float SmartTunerBottomPosition => miniPlayerRoot.Frame.Top;

        /// <summary>
        /// The player can be dragged down until only the mini player shows at the bottom.
        /// </summary>
        public override int PanMaxY => GestureRoot.Height - PlayerDimensions.MiniPlayerHeight;

        #endregion


        #region Constructor

        /// <summary>
        /// The constructor only stores services. All elements are built later in CreateElements.
        /// </summary>
        public TabletPlayerView(ILayerService          layerService,
                                ILineupManager         lineupManager,
                                IUIThreadQueue         uiThread,
                                IRotationService       rotationService,
                                IBannerAdsManager      bannerAdsManager,
                                IFeatureService        featureService):
            base(layerService, lineupManager, uiThread, featureService)
        {
            instanceHolder         = new InstanceHolder();
            this.bannerAdsManager  = instanceHolder.Hold(bannerAdsManager);
            this.rotationService   = instanceHolder.Hold(rotationService);
        }

        #endregion


        #region Destructor

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Undoes the subscription made in CreateElements so the rotation service no longer
                // calls back into this view.
                rotationService.OnRotation -= OnRotation;

                bannerAdsManager.RemoveBannerAd(bannerAdElement);

                instanceHolder.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion


        #region Public override methods

        /// <summary>
        /// Maximizing starts both fades at once: the mini player runs its own animation, and the
        /// player stack and logos animate toward percentage 1.
        /// </summary>
        public override void OnMaximizeAnimationStarted()
        {
            miniPlayerView.AnimateMaximizedVisibility();
            AnimatePlayerVisibility(1, false);
        }

        /// <summary>
        /// Minimizing animates the player stack and logos toward percentage 0, which maps to alpha
        /// 0 and then hides the channel title.
        /// </summary>
        public override void OnMinimizeAnimationStarted()
        {
            miniPlayerView.AnimateMinimizedVisibility();
            AnimatePlayerVisibility(0, false);
        }


        /// <summary>
        /// The callback is not called directly. It is reached through ChannelClickAction from both
        /// the title and the mini player.
        /// </summary>
        public void SetChannelClickAction(Action<IUIElement> clickAction)
        {
            channelClickAction = clickAction;
        }


        public override void SetProviderVisibility(ProviderHeaderType providerHeaderType, bool isGuestMode)
        {
            base.SetProviderVisibility(providerHeaderType, isGuestMode);

            // Both logos are hidden first, so at most one is visible after the switch: the right
            // one for Unknown outside guest mode, the left one for NoProvider, and neither for any
            // other header type.
            stingrayLogoLeft.Visibility  = Visibility.Gone;
            stingrayLogoRight.Visibility = Visibility.Gone;

            switch (providerHeaderType)
            {
                case ProviderHeaderType.Unknown:
                    if (!isGuestMode)
                        stingrayLogoRight.Visibility = Visibility.Visible;
                    break;

                case ProviderHeaderType.NoProvider:
                    stingrayLogoLeft.Visibility = Visibility.Visible;
                    break;
            }
        }


        /// <summary>
        /// A null channel leaves the current title unchanged.
        /// </summary>
        public override void UpdateChannelAttributedText(Channel channel)
        {
            if (channel == null)
                return;

            var channelName = channel.Name;
            // Radio channels always show the fixed radio string instead of their own name.
            if (channel is RadioChannel)
                channelName = Strings.StingrayRadio;

            // The attributed text is rebuilt only when one of the three shown values differs from
            // the cached copy, so repeated updates for the same channel cost nothing.
            if (decoratedChannel.Name       != channelName          ||
                decoratedChannel.Number     != channel.Number       ||
                decoratedChannel.LikeStatus != channel.LikeStatus)
            {
                // An empty or null name is stored as a single space rather than an empty string.
                decoratedChannel.Name       = string.IsNullOrEmpty(channelName) ? " " : channelName;
                decoratedChannel.Number     = channel.Number;
                decoratedChannel.LikeStatus = channel.LikeStatus;
                // Provider channels get no menu icon, and ChannelClickAction also ignores clicks
                // for them.
                decoratedChannel.HasMenuIcon = channel.ChannelType != ChannelType.Provider;

                var attributedText = channelNameElement.MakeAttributedText(decoratedChannel);

                channelNameElement.AttributedText = attributedText;
            }
        }


        #endregion


        #region Private properties

        /// <summary>
        /// A square screen counts as portrait, because the width must be strictly greater than the
        /// height.
        /// </summary>
        private bool IsLandscape => rotationService.DeviceConfig.ScreenWidth > rotationService.DeviceConfig.ScreenHeight;

        #endregion


        #region Protected override properties

        protected override IGuidelineElement BottomGuideline => bottomGuideline;

        protected override IGuidelineElement BottomGuidelineWithAds => bottomGuidelineWithAds;

        #endregion


        #region Private methods

        /// <summary>
        /// In landscape the logos sit beside the title, so the title is padded on both sides by one
        /// logo width plus two paddings. In portrait the logos sit above it, so it is padded on top
        /// by the logo height plus the top and bottom logo paddings.
        /// </summary>
        private void AdjustChannelTitle()
        {
            if (IsLandscape)
            {
                int padding               = PlayerDimensions.TABLET_LOGO_WIDTH + PlayerDimensions.TABLET_LOGO_PADDING * 2;
                channelNameElement.PaddingLeft = padding;
                channelNameElement.PaddingRight = padding;
                channelNameElement.PaddingTop = 0;
            }
            else
            {
                channelNameElement.PaddingLeft = 0;
                channelNameElement.PaddingRight = 0;
                channelNameElement.PaddingTop = PlayerDimensions.TABLET_LOGO_HEIGHT + PlayerDimensions.TABLET_LOGO_PADDING + PlayerDimensions.TABLET_LOGO_BOTTOM_PADDING;
            }
        }

        /// <summary>
        /// The percentage maps to alpha as 2 × (max(0.4, p) − 0.4). Any p of 0.4 or less gives 0, p
        /// = 0.7 gives 0.6, p = 0.9 gives 1.0 and p = 1 gives 1.2.
        /// </summary>
        private void AnimatePlayerVisibility(float percentage, bool isImmediate)
        {
            // The title is made visible before any fade so that a fade-in can be seen. It is
            // hidden again only when the target alpha is zero.
            channelNameElement.Visibility = Visibility.Visible;

            var alpha = 2 * (Math.Max(0.4f, percentage) - 0.4f);

            // Cancelling both running animations lets the new target replace one that is still
            // running instead of racing it.
            playerVisibilityAnimation.Cancel();
            logosVisibilityAnimation.Cancel();

            if (isImmediate)
            {
                playerContainer.Opacity = alpha;
                logoContainer.Opacity = alpha;

                if (alpha <= 0.0f)
                    channelNameElement.Visibility = Visibility.Invisible;
            }
            else
            {
                playerVisibilityAnimation.ToAlpha = alpha;
                logosVisibilityAnimation.ToAlpha = alpha;

                // The title is hidden only if the fade to zero actually finished. A fade-out that
                // is cancelled by a new call leaves it visible.
                playerVisibilityAnimation.OnAnimationEndAction = unfinished =>
                {
                    if (alpha <= 0.0f && !unfinished)
                        channelNameElement.Visibility = Visibility.Invisible;
                };

                playerVisibilityAnimation.Start();
                logosVisibilityAnimation.Start();
            }
        }


        /// <summary>
        /// Clicks are dropped for channels without the menu icon, such as provider channels, and
        /// also when no callback has been set.
        /// </summary>
        private void ChannelClickAction(IUIElement root)
        {
            if (decoratedChannel.HasMenuIcon)
            {
                channelClickAction?.Invoke(root);
            }
        }

        /// <summary>
        /// The new element is stored in channelNameElement before it is returned, because
        /// UpdateChannelAttributedText, AdjustChannelTitle and AnimatePlayerVisibility all work on
        /// that field.
        /// </summary>
        private ITextElement CreateChannelTitle()
        {
            channelNameElement = new TextElement
            {
                WidthMode = SizeMode.WrapContent,
                HeightMode = SizeMode.Exact,

                Font = Fonts.NORMAL.WithSize(FontDimensions.XXLARGE_FONT_SIZE),
                Lines = 1,
                HorizontalLayoutGravity = LayoutGravity.Center,
                TextAlignment = TextAlignment.Center
            };

            channelNameElement?.SetClickAction(() => ChannelClickAction(channelNameElement), true);

            // Only the per-part text styles are set here. The name, number, like status and menu
            // flag are filled in by UpdateChannelAttributedText.
            decoratedChannel = new DecoratedTitleInfo
            {
                NameAttributes = new TextAttributes
                {
                    Font = Fonts.LIGHT.WithSize(FontDimensions.XXLARGE_FONT_SIZE),
                    TextColor = Colors.White
                },

                NumberAttributes = new TextAttributes
                {
                    Font = Fonts.LIGHT.WithSize(FontDimensions.XLARGE_FONT_SIZE),
                    TextColor = Colors.GrayLight7D
                },

                LikeStatusAttributes = new TextAttributes
                {
                    Font = Fonts.ICONS.WithSize(FontDimensions.XXLARGE_FONT_SIZE),
                    TextColor = Colors.RedHeartColor
                },

                MenuIconAttributes = new TextAttributes
                {
                    Font = Fonts.ICONS.WithSize(FontDimensions.XXLARGE_FONT_SIZE),
                    TextColor = Colors.White
                }
            };

            // The title padding is set for the current orientation right away, and OnRotation
            // keeps it updated afterwards.
            AdjustChannelTitle();

            return channelNameElement;
        }


        /// <summary>
        /// The absolute container stacks its children on top of each other and places them by
        /// gravity: both brand logos, the provider logo and name, and the upgrade and
        /// create-account buttons, with both buttons hidden at the start. The container starts at
        /// opacity 0 and fades in with the player stack.
        /// </summary>
        private IUIElementContainer CreateProviderLogo()
        {
            logoContainer = new UIElementAbsoluteContainer
            {
                WidthMode     = SizeMode.WrapContent,
                Height        = PlayerDimensions.TABLET_LOGO_HEIGHT,
                MarginLeft    = PlayerDimensions.TABLET_LOGO_PADDING,
                MarginBottom  = PlayerDimensions.TABLET_LOGO_BOTTOM_PADDING,
                MarginTop     = PlayerDimensions.TABLET_LOGO_PADDING,
                MarginRight   = PlayerDimensions.TABLET_LOGO_PADDING,
                Opacity       = 0
            };

            // The same image is used for the left and the right brand logo. SetProviderVisibility
            // decides which of them, if either, is shown.
            var brandedLogo = Image.FromResource(BrandedImages.HeaderLogo);

            stingrayLogoLeft = new ImageElement
            {
                Image                   = brandedLogo,
                ContentMode             = ContentMode.AspectFit,
                HeightMode              = SizeMode.WrapContent,
                Width                   = PlayerDimensions.TABLET_LOGO_WIDTH,
                HorizontalLayoutGravity = LayoutGravity.Left,
                VerticalLayoutGravity   = LayoutGravity.Center
            };

            logoContainer.AddChild(stingrayLogoLeft);

            stingrayLogoRight = new ImageElement
            {
                Image                   = brandedLogo,
                ContentMode             = ContentMode.AspectFit,
                HeightMode              = SizeMode.WrapContent,
                Width                   = PlayerDimensions.TABLET_LOGO_WIDTH,
                HorizontalLayoutGravity = LayoutGravity.Right,
                VerticalLayoutGravity   = LayoutGravity.Center
            };

            logoContainer.AddChild(stingrayLogoRight);

            ProviderLogo = new ImageElement
            {
                HeightMode              = SizeMode.WrapContent,
                ContentMode             = ContentMode.AspectFit,
                Width                   = PlayerDimensions.TABLET_LOGO_WIDTH,
                HorizontalLayoutGravity = LayoutGravity.Left,
                VerticalLayoutGravity   = LayoutGravity.Center
            };

            logoContainer.AddChild(ProviderLogo);

            ProviderName = new TextElement
            {
                Font = Fonts.NORMAL.WithSize(FontDimensions.MEDIUM_FONT_SIZE),
                TextColor = Colors.White,
                TextAlignment = TextAlignment.CenterHorizontal,
                Lines = DeviceUtils.IsTablet ? 3 : 2,
                Opacity = 0.6f,
                HorizontalLayoutGravity = LayoutGravity.Left,
                VerticalLayoutGravity = LayoutGravity.Center
            };

            logoContainer.AddChild(ProviderName);

            UpgradeButton = new ButtonElement(ButtonStyle.Important)
            {
                Text = GetUpgradeButtonString,
                Font = Fonts.BOLD.WithSize(FontDimensions.SMALL_FONT_SIZE),
                Visibility = Visibility.Gone,
                Height = PROVIDER_LOGO_HEIGHT,
                CornerRadius = Dimensions.BUTTON_SMALL_CORNER_RADIUS / 2f,
                HorizontalLayoutGravity = LayoutGravity.Right,
                VerticalLayoutGravity = LayoutGravity.Center
            };

            logoContainer.AddChild(UpgradeButton);

            CreateAccountButton = new ButtonElement(ButtonStyle.Important)
            {
                Text = Strings.CreateAccountButtonText.ToUpper(),
                Font = Fonts.BOLD.WithSize(FontDimensions.SMALL_FONT_SIZE),
                Visibility = Visibility.Gone,
                Height = PROVIDER_LOGO_HEIGHT,
                CornerRadius = Dimensions.BUTTON_SMALL_CORNER_RADIUS / 2f,
                HorizontalLayoutGravity = LayoutGravity.Right,
                VerticalLayoutGravity = LayoutGravity.Center
            };

            logoContainer.AddChild(CreateAccountButton);            

            return logoContainer;
        }

        /// <summary>
        /// The player stack and the logo row use the same ease-out alpha animation with a duration
        /// of 350, so the two fade together.
        /// </summary>
        private IAlphaAnimation CreateVisibilityAnimation(IUIElement uiElement)
        {
            return new AlphaAnimation(uiElement)
            {
                Duration = 350,
                Interpolator = AnimationEasing.EaseOut
            };
        }


        /// <summary>
        /// Rotation changes which side the logos are on and how large the carousel is, so both the
        /// title padding and the carousel size are recomputed.
        /// </summary>
        private void OnRotation(object sender, OnRotationEventArgs rotationEventArgs)
        {
            AdjustChannelTitle();
            UpdateCarouselSize();
        }

        /// <summary>
        /// The expanded player leaves room at the bottom for the mini player, plus the banner when
        /// one is shown.
        /// </summary>
        private int ComputePlayerContainerMarginBottom(bool withBannerAd)
        {
            // The result is the mini player height alone without a banner, or the mini player
            // height plus the tablet banner height with one.
            return PlayerDimensions.MiniPlayerHeight + (withBannerAd ? (int) AdsConstant.TABLET_BANNER_AD_SIZE.Height : 0);
        }

        /// <summary>
        /// The carousel container takes whatever size CarouselView reports, so the size it computes
        /// for the current orientation is applied here.
        /// </summary>
        private void UpdateCarouselSize()
        {
            carouselContainer.Height = CarouselView.CarouselHeight;
            carouselContainer.Width = CarouselView.CarouselWidth;
        }

        /// <summary>
        /// The upgrade button accepts clicks only if the logo row ended the fade with an opacity
        /// above zero. Immediate opacity changes do not run this check.
        /// </summary>
        private void OnLogosAnimationEnd(bool unfinished)
        {
            UpgradeButton.EnableClick = logoContainer.Opacity > 0f;
        }

        #endregion


        #region Protected override methods

        protected override IUIElementContainer CreateElements()
        {
            // Every field the other members read (roots, containers, animations, mini player) is
            // assigned here, so they are only valid after this method has run.
            gestureRoot = new ConstraintContainer
            {
                WidthMode = SizeMode.MatchParent, HeightMode = SizeMode.MatchParent, BackgroundColor = Color.TRANSPARENT
            };

            playerRoot = new UIElementAbsoluteContainer
            {
                WidthMode = SizeMode.MatchParent, HeightMode = SizeMode.MatchParent, BackgroundColor = Colors.Black
            };
            gestureRoot.AddChild(playerRoot);

            // The blur background is added before the player stack, so the stack is drawn on top
            // of it.
            BlurBackground = SetupBlurBackground();
            playerRoot.AddChild(BlurBackground);

            playerContainer = SetupPlayerContainer();
            playerRoot.AddChild(playerContainer);

            // Inside the player stack, elements are ordered top to bottom: logo row, channel
            // title, carousel.
            playerContainer.AddChild(CreateProviderLogo());

            channelTitle = CreateChannelTitle();
            playerContainer.AddChild(channelTitle);

            // The overlay builds its elements before the carousel takes it.
            CoverOverlayView.CreateView();
            CarouselView = new TabletCarouselView(CoverOverlayView, rotationService);
            carouselContainer = CarouselView.CreateView();
            carouselContainer.HorizontalLayoutGravity = LayoutGravity.Center;
            UpdateCarouselSize();
            playerContainer.AddChild(carouselContainer);

            // The banner sits under the mini player; its visibility is driven by
            // SetBannerAdVisibility and SetBannerAdVisibleInApp.
            bannerAdContainer = new ConstraintContainer
            {
                WidthMode = SizeMode.MatchParent,
                Height = (int) AdsConstant.TABLET_BANNER_AD_SIZE.Height,
                Visibility = Visibility.Gone
            };
            // The banner is registered with automatic refresh under this view's banner feature.
            // Dispose removes it again.
            bannerAdElement = new BannerAdElement { BannerAdType = BannerAdType.TabletBanner };
            bannerAdContainer.AddChild(bannerAdElement);
            bannerAdsManager.AddBannerAd(bannerAdElement, automaticRefresh: true, adFeature: BannerAdsFeature);

            // The mini player receives the banner container and shares ChannelClickAction, so its
            // channel clicks go through the same menu-icon check.
            miniPlayerView = new TabletMiniPlayerView(UIThread, bannerAdContainer);
            miniPlayerView.SetChannelClickAction(ChannelClickAction);
            BarView = miniPlayerView;
            miniPlayerRoot = miniPlayerView.CreateView();
            gestureRoot.AddChild(miniPlayerRoot);
            gestureRoot.AddChild(bannerAdContainer);

            // The player root rests on one of these when minimized: one mini player height above
            // the bottom, or that plus the banner height while a banner shows.
            bottomGuideline = new GuidelineElement
            {
                Orientation = Orientation.Horizontal,
                EndMargin = ComputePlayerContainerMarginBottom(false)
            };
            gestureRoot.AddChild(bottomGuideline);
            bottomGuidelineWithAds = new GuidelineElement
            {
                Orientation = Orientation.Horizontal,
                EndMargin = ComputePlayerContainerMarginBottom(true)
            };
            gestureRoot.AddChild(bottomGuidelineWithAds);

            playerVisibilityAnimation = CreateVisibilityAnimation(playerContainer);
            logosVisibilityAnimation = CreateVisibilityAnimation(logoContainer);
            logosVisibilityAnimation.OnAnimationEndAction = OnLogosAnimationEnd;

            rotationService.OnRotation += OnRotation;

            // The constraints are cloned from the current children of the gesture root, adjusted,
            // and then applied back to it.
            SCConstraintSet constraintSet = new SCConstraintSet();
            constraintSet.Clone(gestureRoot);
            // The player root is as tall as the longer side of the screen, so it covers the screen
            // in either orientation.
            constraintSet.ConstrainHeight(playerRoot, DefaultStyles.ScreenLongerSide);
            // The player root's top is tied to the bottom side, the banner is tied to the bottom,
            // and the mini player's top follows the player root's top, so the mini player moves
            // together with the player.
            constraintSet.Connect(playerRoot, ConstraintSide.Top, null, ConstraintSide.Bottom);
            constraintSet.Connect(bannerAdContainer, ConstraintSide.Bottom, null, ConstraintSide.Bottom);
            constraintSet.Connect(miniPlayerRoot, ConstraintSide.Top, playerRoot, ConstraintSide.Top);
            constraintSet.ApplyTo(gestureRoot);

            return gestureRoot;
        }

        /// <summary>
        /// Showing or hiding the banner also moves the stack's bottom margin by the banner height,
        /// so the carousel stays clear of both bars.
        /// </summary>
        protected override void SetBannerAdVisibility(bool visible)
        {
            bannerAdContainer.Visibility = visible ? Visibility.Visible : Visibility.Gone;
            playerContainer.MarginBottom = ComputePlayerContainerMarginBottom(visible);
        }

        protected override void SetBannerAdVisibleInApp(PlayerDisplayState playerDisplayState)
        {
            // The banner counts as visible in the app in every display state except Hidden.
            bannerAdsManager.SetAdVisibleInApp(bannerAdElement, playerDisplayState != PlayerDisplayState.Hidden);
        }

        /// <summary>
        /// This path sets opacities immediately with no animation, and the mini player follows the
        /// same percentage.
        /// </summary>
        protected override void SetRootOpacity(float alphaPercentage)
        {
            miniPlayerView.SetMaximizedVisibility(alphaPercentage);
            AnimatePlayerVisibility(alphaPercentage, true);

        }

        protected override void SetupPlayerContainerExtraProperties(UIElementStackContainer container)
        {
            // The stack starts with no banner margin and at opacity 0, so nothing shows until a
            // visibility call raises it.
            container.MarginBottom = ComputePlayerContainerMarginBottom(false);
            container.Opacity = 0;
        }

        #endregion
    }
}
