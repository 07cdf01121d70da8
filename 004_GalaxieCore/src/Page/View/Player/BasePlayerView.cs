/*
 * Base for the player screen: it owns the shared header elements (provider logo and name,
 * create-account and upgrade buttons, blurred background) and moves the player root between
 * full-screen and docked positions by rebuilding GestureRoot's constraints. Subclasses supply the
 * layout through CreateElements and the abstract properties. CreateView calls CreateElements, then
 * wires the two buttons to NavigateToPage. OnPlayerStateChange routes to Maximize or Minimize,
 * which queue 350 ms constraint animations on the UI thread, while HandleRootPan applies
 * constraints at once during a drag. Queued work checks the disposed flag because it can run after
 * Dispose.
 */
using System;
using System.Threading.Tasks;
using Communication.Galaxie;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Features;
using Galaxie.Core.Page.Model.Player;
using Galaxie.Core.Resources;
using Galaxie.Core.Service;
using Stingray.UI.Animation.Implementation;
using Stingray.UI.Device;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Threading;
using Stingray.UI.Widget;
using Point = Stingray.UI.Graphic.Point;

namespace Galaxie.Core.Page.View.Player
{
    public abstract class BasePlayerView : IPlayerView
    {
        protected readonly ILineupManager LineupManager;
        protected readonly IUIThreadQueue UIThread;
        protected IImageElement BlurBackground;
        protected IButtonElement CreateAccountButton;
        protected IImageElement ProviderLogo;
        protected ITextElement ProviderName;
        protected IButtonElement UpgradeButton;

        public abstract IPlayerCoverOverlayView CoverOverlayView { get; }

        public IPlayerBarView BarView { get; protected set; }
        public IPlayerCarouselView CarouselView { get; protected set; }
        public abstract ConstraintContainer GestureRoot { get; }
        public abstract int PanMaxY { get; }
        public abstract IPlayerControlsView PlayerControlsView { get; }
        public abstract IUIElement PlayerRoot { get; }
        public abstract float SmartTunerBottomPosition { get; }

        public event Action<PlayerNavigationTarget> NavigateToPage = delegate { };

        protected BasePlayerView(
            ILayerService layerService,
            ILineupManager lineupManager,
            IUIThreadQueue uiThread,
            IFeatureService featureService)
        {
            // These three are required; featureService may be null, in which case both feature
            // members stay null.
            LayerService = layerService ?? throw new ArgumentNullException(nameof(layerService));
            LineupManager = lineupManager ?? throw new ArgumentNullException(nameof(lineupManager));
            UIThread = uiThread ?? throw new ArgumentNullException(nameof(uiThread));

            if (featureService != null)
            {
                removeAdsStringFeature = featureService.GetFeature<RemoveAdsStringFeature>();
                // Keeps the upgrade button label in step with the feature; Dispose unsubscribes.
                removeAdsStringFeature.OnFeatureChanged += OnRemoveAdsStringFeatureChanged;

                BannerAdsFeature = featureService.GetFeature<BannerAdsFeature>();
            }
        }

        protected BannerAdsFeature BannerAdsFeature { get; }

        /// <summary>
        /// Picks the remove-ads or upgrade label from the feature flag and upper-cases it.
        /// </summary>
        protected string GetUpgradeButtonString => (removeAdsStringFeature.FeatureEnabled
                ? Strings.RemoveAds
                : Strings.UpgradeLabel)
            .ToUpper();

        protected ILayerService LayerService { get; }

        readonly RemoveAdsStringFeature removeAdsStringFeature;
        Uri backgroundUri;
        /// <summary>
        /// Remembered so ApplyMinimize can dock the player above the banner when it is shown.
        /// </summary>
        bool bannerAdVisible;
        bool disposed;
        ConstraintAnimation playerAnimation;

        /// <summary>
        /// Clamps the dragged top offset to the range 0 to PanMaxY. For example, with PanMaxY 600,
        /// Y 500 and a drag of 150, the offset 650 is clamped to 600 and the root opacity becomes
        /// 0. A drag of -600 from Y 100 clamps to 0 and gives opacity 1.
        /// </summary>
        public virtual void HandleRootPan(Point delta)
        {
            var panMaxY = PanMaxY;
            var normalizedY = PlayerRoot.Y + delta.Y;

            if (normalizedY < 0)
                normalizedY = 0;
            else if (normalizedY > panMaxY)
                normalizedY = panMaxY;

            // Applied without animation so the root follows the finger, with its top pinned to the
            // top side of the null target at the clamped margin.
            ApplyNonFullScreenConstraintSet(null, ConstraintSide.Top, (int)normalizedY);
            SetRootOpacity(1 - normalizedY / panMaxY);
        }

        public virtual void SetProviderVisibility(ProviderHeaderType providerHeaderType, bool isGuestMode)
        {
            // Everything is hidden first, so enum values not matched below leave the whole header
            // hidden.
            ProviderLogo.Visibility = Visibility.Gone;
            ProviderName.Visibility = Visibility.Gone;
            CreateAccountButton.Visibility = Visibility.Gone;
            UpgradeButton.Visibility = Visibility.Gone;

            switch (providerHeaderType)
            {
                case ProviderHeaderType.ProviderLogo:
                    // Guest users get the create-account button next to the logo or name, and
                    // alone for Unknown, but not with the upgrade button.
                    if (isGuestMode)
                        CreateAccountButton.Visibility = Visibility.Visible;

                    ProviderLogo.Visibility = Visibility.Visible;
                    break;
                case ProviderHeaderType.ProviderName:
                    if (isGuestMode)
                        CreateAccountButton.Visibility = Visibility.Visible;

                    ProviderName.Visibility = Visibility.Visible;
                    break;
                case ProviderHeaderType.NoProvider:
                    UpgradeButton.Visibility = Visibility.Visible;
                    break;
                case ProviderHeaderType.Unknown:
                    if (isGuestMode)
                        CreateAccountButton.Visibility = Visibility.Visible;
                    break;
            }
        }

        public void ChangeBannerAdVisibility(bool visible)
        {
            // Posted to the UI thread; the disposed check covers posts that run after Dispose.
            UIThread.Post(() =>
            {
                if (disposed)
                    return;

                // Stored before applying so a later Minimize picks the matching bottom guideline.
                bannerAdVisible = visible;
                SetBannerAdVisibility(visible);
            });
        }

        public IUIElement CreateView()
        {
            var view = CreateElements();

            CreateAccountButton
                .SetClickAction(() => NavigateToPage(PlayerNavigationTarget.CreateAccount), true);

            UpgradeButton.SetClickAction(() => NavigateToPage(PlayerNavigationTarget.Subscribe), true);

            return view;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void HideProvider()
        {
            if (ProviderName != null)
                ProviderName.Visibility = Visibility.Gone;

            if (ProviderLogo != null)
                ProviderLogo.Visibility = Visibility.Gone;
        }

        public void Maximize()
        {
            // Queued rather than run directly; Dispose cancels a still-pending call.
            UIThread.Post(ApplyMaximize);
        }

        public void Minimize()
        {
            UIThread.Post(ApplyMinimize);
        }

        public void OnPlayerStateChange(PlayerDisplayState playerDisplayState)
        {
            switch (playerDisplayState)
            {
                case PlayerDisplayState.OpenFullScreen:
                    Maximize();
                    break;
                case PlayerDisplayState.OpenDefault:
                    Minimize();
                    break;
                case PlayerDisplayState.Destroyed:
                    OnInvisibleState();
                    break;
            }

            // Runs for every state, including ones the switch ignores.
            SetBannerAdVisibleInApp(playerDisplayState);
        }

        public abstract void OnMaximizeAnimationStarted();

        public abstract void OnMinimizeAnimationStarted();

        public abstract void UpdateChannelAttributedText(Channel channel);

        /// <summary>
        /// A null URI clears the image. The same URI as the current one is ignored. Otherwise the
        /// image is built on a worker task and applied on the UI thread. The URI check in the UI
        /// call drops a result that a newer call has already replaced.
        /// </summary>
        public async void UpdateBackgroundImage(Uri imageUri, bool fadeIn)
        {
            if (BlurBackground != null)
            {
                if (imageUri == null)
                {
                    BlurBackground.Image = null;
                    backgroundUri = null;
                }
                else if (backgroundUri != imageUri)
                {
                    backgroundUri = imageUri;

                    var imageTask = Task.Factory.StartNew(() => GetBackgroundImage(backgroundUri, fadeIn));

                    try
                    {
                        var backgroundImage = await imageTask;
                        UIThread.Call(() =>
                        {
                            if (backgroundUri == imageUri && BlurBackground != null)
                                BlurBackground.Image = backgroundImage;
                        });
                    }
                    catch
                    {
                        // Forgetting the URI after a failed load lets a later call with the same
                        // URI try again.
                        if (backgroundUri == imageUri)
                            backgroundUri = null;
                    }
                }
            }
        }

        public void SetProviderLogo(Uri pLogo)
        {
            // Logo and name are kept exclusive: setting one clears the other.
            ProviderLogo.Image = pLogo == null ? null : Image.FromUrl(pLogo.ToString());
            ProviderName.Text = "";
        }

        public void SetProviderName(string pName)
        {
            ProviderName.Text = pName;
            ProviderLogo.Image = null;
        }

        protected abstract IGuidelineElement BottomGuideline { get; }

        protected abstract IGuidelineElement BottomGuidelineWithAds { get; }

        protected abstract IUIElementContainer CreateElements();

        protected virtual void Dispose(bool disposing)
        {
            // Set first so any posted action that runs after this returns at once.
            disposed = true;

            NavigateToPage = delegate { };

            // Removes queued maximize or minimize work that has not run yet.
            UIThread.Cancel(ApplyMaximize);
            UIThread.Cancel(ApplyMinimize);

            if (removeAdsStringFeature != null)
                removeAdsStringFeature.OnFeatureChanged -= OnRemoveAdsStringFeatureChanged;

            playerAnimation?.Dispose();
            BarView?.Dispose();
            BlurBackground?.Dispose();
            // The guideline properties are abstract and are only disposed here, not cleared.
            BottomGuideline?.Dispose();
            BottomGuidelineWithAds?.Dispose();
            CarouselView?.Dispose();
            CoverOverlayView?.Dispose();
            GestureRoot?.Dispose();
            PlayerControlsView?.Dispose();
            PlayerRoot?.Dispose();
            ProviderLogo?.Dispose();
            ProviderName?.Dispose();
            UpgradeButton?.Dispose();

            playerAnimation = null;
            BarView = null;
            BlurBackground = null;
            CarouselView = null;
            ProviderLogo = null;
            ProviderName = null;
            UpgradeButton = null;
            backgroundUri = null;
        }

        protected abstract void SetBannerAdVisibility(bool visible);

        protected abstract void SetBannerAdVisibleInApp(PlayerDisplayState playerDisplayState);

        protected IImageElement SetupBlurBackground()
        {
            var blurBackground = new ImageElement
            {
                WidthMode = Stingray.UI.Property.Interface.SizeMode.MATCH_PARENT,
                HeightMode = Stingray.UI.Property.Interface.SizeMode.MATCH_PARENT,
                ContentMode = ContentMode.ScaleAspectFill
            };

            // On iOS the blurred background is drawn at 20% opacity; other platforms keep the
            // default.
            if (DeviceUtils.Platform == Platform.iOS)
            {
                blurBackground.Opacity = 0.2f;
            }

            return blurBackground;
        }

        protected UIElementStackContainer SetupPlayerContainer()
        {
            var container = new UIElementStackContainer
            {
                WidthMode = Stingray.UI.Property.Interface.SizeMode.MATCH_PARENT,
                HeightMode = Stingray.UI.Property.Interface.SizeMode.MATCH_PARENT,
                BackgroundColor = Color.TRANSPARENT,
                Orientation = Orientation.Vertical,
                Distribution = Distribution.Fill
            };

            // Hook for subclasses, called after the shared properties are set.
            SetupPlayerContainerExtraProperties(container);

            return container;
        }

        protected abstract void SetupPlayerContainerExtraProperties(UIElementStackContainer container);

        protected abstract void SetRootOpacity(float alphaPercentage);

        /// <summary>
        /// Full-screen layout ties PlayerRoot's top and bottom to the null target with no margin,
        /// under height -1. If an animation is given, the set becomes its target; otherwise it is
        /// applied at once. It does nothing until both roots exist.
        /// </summary>
        void ApplyFullScreenConstraintSet(IConstraintAnimation constraintAnimation = null)
        {
            if (GestureRoot == null || PlayerRoot == null)
                return;

            var constraintSet = new SCConstraintSet();
            // Starts from GestureRoot's current constraints so only PlayerRoot's are changed.
            constraintSet.Clone(GestureRoot);

            constraintSet.Clear(PlayerRoot, ConstraintSide.Top);
            constraintSet.Clear(PlayerRoot, ConstraintSide.Bottom);
            constraintSet.ConstrainHeight(PlayerRoot, -1);
            constraintSet.Connect(PlayerRoot, ConstraintSide.Top, null, ConstraintSide.Top, 0);
            constraintSet.Connect(PlayerRoot, ConstraintSide.Bottom, null, ConstraintSide.Bottom, 0);

            if (constraintAnimation != null)
                constraintAnimation.ToConstraintSet = constraintSet;
            else
                constraintSet.ApplyTo(GestureRoot);
        }

        void ApplyMaximize()
        {
            if (disposed)
                return;

            // The previous animation is disposed before it is replaced, so two constraint
            // animations never drive the root at once.
            playerAnimation?.Dispose();
            playerAnimation =
                new ConstraintAnimation(GestureRoot)
                {
                    Duration = 350,
                    Interpolator = AnimationEasing.DecelerateAccelerate
                };
            ApplyFullScreenConstraintSet(playerAnimation);

            playerAnimation.OnAnimationStartAction = OnMaximizeAnimationStarted;

            playerAnimation.Start();
        }

        void ApplyMinimize()
        {
            if (disposed)
                return;

            playerAnimation?.Dispose();
            playerAnimation =
                new ConstraintAnimation(GestureRoot)
                {
                    Duration = 350,
                    Interpolator = AnimationEasing.DecelerateAccelerate
                };
            // Docks the root's top at the bottom of whichever guideline matches the banner state.
            ApplyNonFullScreenConstraintSet(bannerAdVisible ? BottomGuidelineWithAds : BottomGuideline,
                ConstraintSide.Bottom, 0, playerAnimation);

            playerAnimation.OnAnimationStartAction = OnMinimizeAnimationStarted;

            playerAnimation.Start();
        }

        void ApplyNonFullScreenConstraintSet(
            INativeProperty connectPlayerRootTopToElement,
            ConstraintSide sideToConnectPlayerRootTop,
            int margin,
            IConstraintAnimation constraintAnimation = null)
        {
            if (GestureRoot == null || PlayerRoot == null)
                return;

            var constraintSet = new SCConstraintSet();
            constraintSet.Clone(GestureRoot);

            constraintSet.Clear(PlayerRoot, ConstraintSide.Top);
            constraintSet.Clear(PlayerRoot, ConstraintSide.Bottom);

            // Keeps the root at full height while it is moved down. If GestureRoot has not been
            // measured yet (height 0), the screen's longer side is used instead.
            constraintSet.ConstrainHeight(
                PlayerRoot,
                GestureRoot.Height != 0
                    ? GestureRoot.Height
                    : DefaultStyles.ScreenLongerSide);

            constraintSet.Connect(
                PlayerRoot,
                ConstraintSide.Top,
                connectPlayerRootTopToElement,
                sideToConnectPlayerRootTop,
                margin);

            if (constraintAnimation != null)
                constraintAnimation.ToConstraintSet = constraintSet;
            else
                constraintSet.ApplyTo(GestureRoot);
        }

        Image GetBackgroundImage(Uri trackCover, bool fadeIn)
        {
            // Blurs by 10 and fades in over 1000 ms when fadeIn is set, else 100 ms, keeping the
            // previous image during the change.
            var bitmap =
                trackCover == null
                    ? null
                    : Image.FromUrl(trackCover.ToString())
                        .Blur(10)
                        .FadeIn(fadeIn ? 1000 : 100)
                        .KeepPrevious(true);

            bitmap?
                .Saturation(0.8f, DeviceUtils.Platform == Platform.iOS ? 1f : 0.2f);

            return bitmap;
        }

        void OnInvisibleState()
        {
            // Applied without animation: the root's top goes to the bottom side of the null
            // target, while HandleRootPan uses the top side for its drag offset.
            ApplyNonFullScreenConstraintSet(null, ConstraintSide.Bottom, 0);
        }

        void OnRemoveAdsStringFeatureChanged(object sender, EventArgs e)
        {
            // The feature can report a change before CreateElements has set the button or after
            // Dispose.
            if (UpgradeButton != null)
                UpgradeButton.Text = GetUpgradeButtonString;
        }
    }
}
