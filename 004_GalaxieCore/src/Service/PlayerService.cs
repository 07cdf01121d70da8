/*
 * Shows and hides the player layer and reserves space for the mini player at the bottom of
 * MainViewContainer, following the player's display state. Player state changes drive ShowPlayer
 * or HidePlayer. Both player state changes and smart tuner changes recompute whether the main
 * layer is exposed to accessibility services. On tablets it also subscribes to the banner ads
 * feature, and adsPadding is added to the mini player height whenever bottom padding is applied.
 */
using System;
using System.ComponentModel;
using Communication.Galaxie;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Features;
using Galaxie.Core.Page.Model;
using Stingray.UI.Device;
using Stingray.UI.Threading;
using Stingray.UI.Widget;

namespace Galaxie.Core.Service
{
    public partial class PlayerService : IPlayerService
    {
        private readonly IFeatureService featureService;
        private readonly ILayerService layerService;
        private readonly IPlayerState playerState;
        private readonly ISmartTunerManager smartTunerManager;
        private readonly IUIThreadQueue uiThread;
        /// <summary>
        /// Extra bottom space added to PlayerDimensions.MiniPlayerHeight whenever the player
        /// padding is set.
        /// </summary>
        private int adsPadding;

        public PlayerService(IPlayerState playerState, ILayerService layerService, IUIThreadQueue uiThread,
            IFeatureService featureService, ISmartTunerManager smartTunerManager)
        {
            this.layerService = layerService ?? throw new ArgumentNullException(nameof(layerService));
            this.uiThread = uiThread ?? throw new ArgumentNullException(nameof(uiThread));
            this.playerState = playerState ?? throw new ArgumentNullException(nameof(playerState));
            this.featureService = featureService ?? throw new ArgumentNullException(nameof(featureService));
            this.smartTunerManager = smartTunerManager ?? throw new ArgumentNullException(nameof(smartTunerManager));

            playerState.OnStateChange += OnPlayerStateChange;
            smartTunerManager.PropertyChanged += OnSmartTunerPropertyChanged;

            // The player starts hidden until a display state other than Nothing arrives.
            layerService.HideLayer("player_layer");

            if (!DeviceUtils.IsTablet)
            {
                return;
            }

            // Only tablets track banner ads; the handler is called once right away so the current
            // feature state takes effect.
            featureService.GetFeature<BannerAdsFeature>().OnFeatureChanged += OnBannerAdsChanged;
            OnBannerAdsChanged(null, EventArgs.Empty);
        }

        public IUIElement MainViewContainer { get; set; }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void TemporarilyChangePlayerVisiblity(bool isVisible)
        {
            if (isVisible)
            {
                ShowPlayer();
            }
            else
            {
                HidePlayer();
            }
        }
        
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
            {
                return;
            }

            MainViewContainer = null;
            playerState.OnStateChange -= OnPlayerStateChange;
            featureService.GetFeature<BannerAdsFeature>().OnFeatureChanged -= OnBannerAdsChanged;
        }

        /// <summary>
        /// Does nothing without a container, so the layer is left as it is in that case.
        /// </summary>
        protected virtual void HidePlayer()
        {
            if (MainViewContainer == null)
            {
                return;
            }

            layerService.HideLayer("player_layer");
            MainViewContainer.PaddingBottom = 0;
        }

        /// <summary>
        /// Padding is applied only when it is currently 0. A null container gives a null height,
        /// which is not 0, so nothing is scheduled. Example: padding 0 schedules, after 350 ms,
        /// MiniPlayerHeight plus adsPadding.
        /// </summary>
        protected virtual void ShowPlayer()
        {
            layerService.ShowLayer("player_layer");

            int? playerHeight = MainViewContainer?.PaddingBottom;
            if (playerHeight != 0)
            {
                return;
            }

            uiThread.PostDelayed(() =>
            {
                // The container is checked again because it may be cleared during the delay.
                if (MainViewContainer != null)
                {
                    MainViewContainer.PaddingBottom = PlayerDimensions.MiniPlayerHeight + adsPadding;
                }
            }, 350);
        }

        /// <summary>
        /// During calibration, or while the smart tuner is expanded, the main layer and its
        /// descendants are hidden from accessibility. Otherwise the layer is marked important on
        /// Android and not important on other platforms.
        /// </summary>
        private void ChangeAccessibility()
        {
            PlayerDisplayState playerStateType = playerState.PlayerDisplayState;
            if (playerStateType == PlayerDisplayState.Calibration ||
                smartTunerManager.DisplayState == SmartTunerDisplayState.Expanded)
            {
                layerService.MainLayer.AccessibilityType = Stingray.UI.Property.Interface.ImportantForAccessibility.NoHideDescendants;
            }
            else
                layerService.MainLayer.AccessibilityType = DeviceUtils.Platform == Platform.Android
            ? Stingray.UI.Property.Interface.ImportantForAccessibility.Yes
            : Stingray.UI.Property.Interface.ImportantForAccessibility.No;
        }

        private void OnPlayerStateChange(object sender, PlayerDisplayState value)
        {
            // Nothing is the only state that hides the player; every other state shows it.
            if (value == PlayerDisplayState.Nothing)
            {
                HidePlayer();
            }
            else
            {
                ShowPlayer();
            }

            ChangeAccessibility();
        }

        /// <summary>
        /// Only DisplayState changes affect accessibility; other property changes are ignored.
        /// </summary>
        private void OnSmartTunerPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(smartTunerManager.DisplayState))
            {
                ChangeAccessibility();
            }
        }

        /// <summary>
        /// Sets the padding directly, without the zero check and delay that ShowPlayer uses.
        /// </summary>
        private void ApplyPlayerPadding()
        {
            if (MainViewContainer != null)
            {
                MainViewContainer.PaddingBottom = PlayerDimensions.MiniPlayerHeight + adsPadding;
            }
        }
    }
}
