/*
 * Builds the phone player screen: a transparent gesture root holding a black player root with a
 * blur background and a vertical stack. The stack runs header, carousel with the cover overlay, a
 * 1-pixel marker, playback controls, a spacer, the provider logo area and a banner ad. The banner
 * is registered with the ads manager while the elements are built and removed on dispose. Its
 * visibility and in-app state change with the player display state. The player root's height is
 * set to the screen's longer side, and PanMaxY stops panning one mini-player height short of the
 * gesture root's height.
 */
using System;
using Communication.Galaxie;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Features;
using Galaxie.Core.Resources;
using Galaxie.Core.Service;
using Galaxie.Core.Setup;
using Stingray.UI.Device;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style.Interface;
using static Stingray.UI.Property.Interface.SizeMode;
using static Stingray.UI.Widget.ConstraintSide;

namespace Galaxie.Core.Page.View.Player;

public class PhonePlayerView : BasePlayerView
{
    /// <summary>
    /// One height is shared by the logo image and both account buttons, so that row stays even.
    /// </summary>
    private const int PROVIDER_LOGO_HEIGHT = 25;

    private readonly Ads.IBannerAdsManager bannerAdsManager;
    private readonly InstanceHolder instanceHolder;
    private   Component.IBannerAdElement         bannerAdElement;
    private   IGuidelineElement                  bottomGuideline;
    private   IUIElement                         carouselContainer;
    private   IUIElement                         emptyElementBetweenCoverAndControls;
    private   ConstraintContainer                gestureRoot;
    private   IUIElement                         headerView;
    private   UIElementStackContainer            playerContainer;
    private   IUIElement                         playerControlsElement;
    private   IUIElementContainer                playerRoot;

    public PhonePlayerView(ILayerService layerService, ILineupManager lineupManager, IUIThreadQueue uiThread, Ads.IBannerAdsManager bannerAdsManager, IFeatureService featureService) : base(layerService, lineupManager, uiThread, featureService)
    {
        instanceHolder = new InstanceHolder();
        // The manager is stored as returned by Hold. Dispose(true) disposes the holder after the
        // banner is unregistered.
        this.bannerAdsManager = instanceHolder.Hold(bannerAdsManager);
    }

    public override ConstraintContainer GestureRoot => gestureRoot;

    /// <summary>
    /// Example: a gesture root 800 high with a mini-player height of 60 gives a PanMaxY of 740.
    /// </summary>
    public override int PanMaxY => GestureRoot.Height - PlayerDimensions.MiniPlayerHeight;

    public override IUIElement PlayerRoot => playerRoot;

    /// <summary>
    /// Reads the marker's laid-out frame, so the value is only meaningful after layout.
    /// </summary>
    public override float SmartTunerBottomPosition => emptyElementBetweenCoverAndControls.Frame.Top;


    public override IPlayerCoverOverlayView CoverOverlayView { get; } = new PhonePlayerCoverOverlayView();
    public override IPlayerControlsView     PlayerControlsView { get; } = new PlayerControlsView();

    public override void OnMaximizeAnimationStarted()
    {
    }

    public override void OnMinimizeAnimationStarted()
    {
      
    }


    public override void UpdateChannelAttributedText(Channel channel)
    {
       
    }

    /// <summary>
    /// Both guideline properties return the same element, set at MiniPlayerHeight from the end of
    /// gestureRoot.
    /// </summary>
    protected override IGuidelineElement BottomGuideline => bottomGuideline;
    protected override IGuidelineElement BottomGuidelineWithAds => bottomGuideline;

    /// <summary>
    /// Children go into the stack in display order, so changing the order of the AddChild calls
    /// reorders the screen.
    /// </summary>
    protected override IUIElementContainer CreateElements()
    {
        gestureRoot = new ConstraintContainer { WidthMode = MatchContent, HeightMode = MatchContent, BackgroundColor = Color.TRANSPARENT };

        playerRoot = new UIElementAbsoluteContainer
        {
            WidthMode = MatchContent, HeightMode = MatchParent, BackgroundColor = Colors.Black
        };

        gestureRoot.AddChild(playerRoot);

        // The blur background is added before playerContainer, so it sits behind the stack.
        BlurBackground = SetupBlurBackground();
        playerRoot.AddChild(BlurBackground);

        playerContainer = SetupPlayerContainer();
        playerRoot.AddChild(playerContainer);

        BarView    = new PhoneHeaderView();
        headerView = BarView.CreateView();
        playerContainer.AddChild(headerView);

        // The overlay's elements must exist before PhoneCarouselView receives CoverOverlayView.
        CoverOverlayView.CreateView();
        CarouselView = new PhoneCarouselView(CoverOverlayView);

        carouselContainer = CarouselView.CreateView();
        playerContainer.AddChild(carouselContainer);

        // This 1-pixel element marks the boundary that SmartTunerBottomPosition reports.
        emptyElementBetweenCoverAndControls = new UIElement { Height = 1 };

        playerContainer.AddChild(emptyElementBetweenCoverAndControls);

        playerControlsElement                       = PlayerControlsView.CreateView();
        // Half the side padding goes on each side of the controls.
        playerControlsElement.PaddingLeft           = PaddingDimensions.SIDE_PADDING / 2;
        playerControlsElement.PaddingRight          = PaddingDimensions.SIDE_PADDING / 2;
        playerContainer.AddChild(playerControlsElement);

        // Space
        UIElement space = new() { Height = 1 };

        playerContainer.AddChild(space);

        IUIElementContainer providerLogo = CreateProviderLogo();
        playerContainer.AddChild(providerLogo);

        bannerAdElement = new Component.BannerAdElement { BannerAdType = Ads.BannerAdType.PhoneBanner };
        playerContainer.AddChild(bannerAdElement);
        // Registered with automatic refresh. RemoveBannerAd in Dispose is the matching unregister.
        bannerAdsManager.AddBannerAd(bannerAdElement, automaticRefresh: true, adFeature: BannerAdsFeature);

        bottomGuideline = new GuidelineElement
        {
            Orientation = global::Stingray.UI.Property.Interface.Orientation.Horizontal,
            EndMargin = PlayerDimensions.MiniPlayerHeight
        };

        gestureRoot.AddChild(bottomGuideline);

        // Create constraints
        SCConstraintSet constraintSet = new();
        constraintSet.Clone(gestureRoot);

        // Sizes the player root to the screen's longer side and connects its Top side to Bottom
        // with a null target.
        constraintSet.ConstrainHeight(playerRoot, DefaultStyles.ScreenLongerSide);
        constraintSet.Connect(playerRoot, Top, null, Bottom);
        constraintSet.ApplyTo(gestureRoot);

        return gestureRoot;
    }


    /// <summary>
    /// The banner is unregistered before the holder is disposed, then the base class cleans up.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            bannerAdsManager.RemoveBannerAd(bannerAdElement);
            instanceHolder.Dispose();
        }

        base.Dispose(disposing);
    }

    protected override void SetBannerAdVisibility(bool visible)
    {
        // The phone layout keeps one bottom guideline, so only the banner itself is shown or hidden.
        bannerAdElement.Visibility = visible ? Visibility.Visible : Visibility.Gone;
    }

    protected override void SetBannerAdVisibleInApp(PlayerDisplayState playerDisplayState)
    {
        // The ad counts as visible in the app only when the player is MAXIMIZED; every other state
        // passes false.
        bannerAdsManager.SetAdVisibleInApp(bannerAdElement, playerDisplayState == PlayerDisplayState.MAXIMIZED);
    }

    protected override void SetRootOpacity(float alphaPercentage)
    {
    }

    protected override void SetupPlayerContainerExtraProperties(UIElementStackContainer container)
    {
    }

    private IUIElementContainer CreateProviderLogo()
    {
        UIElementAbsoluteContainer logoContainer = new()
        {
            WidthMode = MatchContent, HeightMode = WrapContent
        };

        // The logo is fixed at 25 high and matches its container's width.
        ProviderLogo = new ImageElement { Height = PROVIDER_LOGO_HEIGHT, WidthMode = MatchContent };
        logoContainer.AddChild(ProviderLogo);

        // The provider name takes 80% of the width and 3 lines on tablets or 2 on phones. It can
        // shrink to 85% of its font size to fit.
        ProviderName = new TextElement
        {
            Font = Fonts.NORMAL.WithSize(FontDimensions.MEDIUM_FONT_SIZE),
            TextColor = Colors.White,
            TextAlignment = TextAlignment.CenterHorizontal,
            VerticalLayoutGravity = LayoutGravity.Center,
            HorizontalLayoutGravity = LayoutGravity.Center,
            Lines = DeviceUtils.IsTablet ? 3 : 2,
            Opacity = 0.6f,
            WidthPercent = 0.8f,
            AdjustFontSizeToWidth = true,
            MinimumScalingFactor = 0.85f
        };

        logoContainer.AddChild(ProviderName);

        // The upgrade and create-account buttons start hidden (GONE) and take no space until made
        // visible.
        UpgradeButton = new ButtonElement(ButtonStyle.Important)
        {
            WidthMode = WrapContent,
            Height = PROVIDER_LOGO_HEIGHT,
            Text = GetUpgradeButtonString,
            Font = Fonts.BOLD.WithSize(FontDimensions.MEDIUM_FONT_SIZE),
            Visibility = Visibility.GONE,
            MarginBottom = 5
        };

        logoContainer.AddChild(UpgradeButton);

        CreateAccountButton = new ButtonElement(ButtonStyle.Important)
        {
            WidthMode = WrapContent,
            Height = PROVIDER_LOGO_HEIGHT,
            Text = Strings.CreateAccountButtonText.ToUpper(),
            Font = Fonts.BOLD.WithSize(FontDimensions.MEDIUM_FONT_SIZE),
            Visibility = Visibility.GONE,
            MarginBottom = 5
        };

        logoContainer.AddChild(CreateAccountButton);

        return logoContainer;
    }

}
