/*
 * Backs the main player page. It exposes the tuned channel, track, smart tuner display state and
 * banner ad flag, and turns lineup, player state and banner ad events into its own notifications.
 * Its central logic is OnTunedStateChanged, which picks the player display state after each tuning
 * change from the channel type, the device type and whether the channel differs from
 * lastTunedChannel. It also saves the id of each newly tuned non-video channel to app settings.
 * Bindings re-raise CurrentTrack, Channel and SmartTunerDisplayState, and Dispose removes the
 * event handlers and disposes instanceHolder.
 */
using System;
using System.Collections.Generic;
using Communication.Galaxie;
using Communication.Segment;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Features;
using Galaxie.Core.Page.Component;
using Galaxie.Core.Service;
using Stingray.UI.Device;
using Stingray.UI.Menu;
using Stingray.UI.Utils;
using Stingray.UI.Widget;
using Communication.Segment.SegmentLogs;

namespace Galaxie.Core.Page.Model.Player
{
    public class PlayerMainModel : NotifyProperty, IPlayerMainModel
    {
        private readonly IAppSettings appSettings;

        private readonly IFeatureService featureService;

        private readonly InstanceHolder instanceHolder;

        private readonly ILayerService layerService;

        private readonly ILineupManager lineupManager;

        private readonly IPlayerState playerState;

        private readonly PopupMenuBuilder popupMenuBuilder;

        private readonly ISegmentLogger segmentLogger;

        private readonly ISmartTunerManager smartTunerManager;

        /// <summary>
        /// Last non-null channel seen by OnTunedStateChanged. It is seeded in the constructor from
        /// the current tuned channel, so the first event for an already-tuned channel is not
        /// treated as a new tuning. It is cleared when the tuned state returns to its default
        /// value.
        /// </summary>
        private Channel lastTunedChannel;

        private Binding lineupManagerBinding;

        private Binding smartTunerManagerBinding;

        public event Action<bool> BannerAdsChanged = delegate {};

        public event Action<PlayerDisplayState> PlayerDisplayStateChanged = delegate {};

        //
        // Constructors
        //

        public PlayerMainModel(IPlayerState playerState, IAppSettings appSettings, ILayerService layerService, ILineupManager lineupManager, IFeatureService featureService, ISmartTunerManager smartTunerManager, PopupMenuBuilder popupMenuBuilder, ISegmentLogger segmentLogger)
        {
            instanceHolder = new InstanceHolder();
            this.playerState = instanceHolder.Hold(playerState);
            this.layerService = instanceHolder.Hold(layerService);
            this.lineupManager = instanceHolder.Hold(lineupManager);
            this.featureService = instanceHolder.Hold(featureService);
            this.appSettings = instanceHolder.Hold(appSettings);
            this.smartTunerManager = instanceHolder.Hold(smartTunerManager);
            this.popupMenuBuilder = instanceHolder.Hold(popupMenuBuilder);
            this.segmentLogger = instanceHolder.Hold(segmentLogger);
            this.lineupManager.TunedStateChanged += OnTunedStateChanged;
            this.playerState.OnStateChange += OnPlayerDisplayStateChanged;
            this.featureService.GetFeature<BannerAdsFeature>().OnFeatureChanged += OnBannerAdsChanged;
            lastTunedChannel = lineupManager.TunedChannel;
            DoBindings();
        }

        //
        // Properties
        //

        public Channel Channel => lineupManager.TunedChannel;

        public ITrack CurrentTrack => lineupManager.TrackLineup?.CurrentTrack;


        /// <summary>
        /// Looks the feature up on every read, so it always reflects the feature's current
        /// FeatureEnabled value.
        /// </summary>
        public bool HasBannerAds => featureService.GetFeature<BannerAdsFeature>().FeatureEnabled;

        public SmartTunerDisplayState SmartTunerDisplayState => smartTunerManager.DisplayState;

        /// <summary>
        /// Holds the same value as Channel, but only Channel is re-raised by the lineup binding.
        /// </summary>
        public Channel TunedChannel => lineupManager.TunedChannel;

        public TunedState TunedState => lineupManager.TunedState;

        public PlayerDisplayState PlayerDisplayState
        {
            get => playerState.PlayerDisplayState;
            set => playerState.PlayerDisplayState = value;
        }

        //
        // Methods
        //

        public IList<PopupMenuItem> GetOverlayChannelInfoMenuOptions()
        {
            return popupMenuBuilder.GetChannelMenuOptions(
                lineupManager.TunedChannel
            );
        }

        public PlayerLayerForegroundWindow GetPlayerLayer()
        {
            // The explicit cast throws InvalidCastException if the layer registered under
            // "player_layer" is of another type; a null layer passes through as null.
            return (PlayerLayerForegroundWindow)layerService.GetLayer("player_layer");
        }

        public void LogOverlayToggle(CoverOverlayToggleFrom from)
        {
            // Sends one cover overlay toggle event to the segment logger, tagged with the source
            // of the toggle.
            segmentLogger.Track(new LogCoverOverlayToggled(from));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                lineupManager.TunedStateChanged -= OnTunedStateChanged;
                playerState.OnStateChange -= OnPlayerDisplayStateChanged;
                featureService.GetFeature<BannerAdsFeature>().OnFeatureChanged -= OnBannerAdsChanged;
                // Empty delegates drop outside subscribers while keeping any later invocation
                // null-safe.
                BannerAdsChanged = delegate {};
                PlayerDisplayStateChanged = delegate {};
                instanceHolder.Dispose();
            }

            base.Dispose(disposing);
        }

        private void DoBindings()
        {
            lineupManagerBinding = new Binding(lineupManager);
            // Each bound lineup manager property is re-raised under this model's name:
            // CurrentTrack as CurrentTrack, and TunedChannel as Channel.
            lineupManagerBinding.Bind(nameof(lineupManager.CurrentTrack), delegate {
                NotifyPropertyChanged(nameof(CurrentTrack));
            });
            lineupManagerBinding.Bind(nameof(lineupManager.TunedChannel), delegate {
                NotifyPropertyChanged(nameof(Channel));
            });
            instanceHolder.Hold(lineupManagerBinding);
            smartTunerManagerBinding = new Binding(smartTunerManager);
            smartTunerManagerBinding.Bind(nameof(smartTunerManager.DisplayState), delegate {
                NotifyPropertyChanged(nameof(SmartTunerDisplayState));
            });
            instanceHolder.Hold(smartTunerManagerBinding);
        }

        private void OnBannerAdsChanged(object sender, EventArgs e)
        {
            // Passes the flag read at event time through HasBannerAds, not anything from the event
            // arguments.
            BannerAdsChanged(HasBannerAds);
        }

        private void OnPlayerDisplayStateChanged(object sender, PlayerDisplayState playerDisplayState)
        {
            PlayerDisplayStateChanged(playerDisplayState);
        }

        private void OnTunedStateChanged(TunedState tunedState)
        {
            // The default TunedState value is handled as untuned: the else branch sets the display
            // state to Unknown and clears lastTunedChannel. A non-default state with a null
            // channel changes nothing.
            if (tunedState != default(TunedState))
            {
                Channel channel = lineupManager.TunedChannel;

                if (channel != null)
                {
                    // For a video channel, a tablet keeps its current display state unless it is
                    // Unknown, and every other case opens PlayerView. This runs even when the same
                    // video channel is tuned again, and it skips the settings write below.
                    if (channel.ChannelType == ChannelType.Video)
                    {
                        PlayerDisplayState = DeviceUtils.IsTablet && PlayerDisplayState != PlayerDisplayState.Unknown ? PlayerDisplayState : PlayerDisplayState.PlayerView;
                    }
                    else if (channel != lastTunedChannel)
                    {
                        // Example: on the first tuning after reset (state Unknown), the result is
                        // PlayerView if audio is playing and BottomBarView if not. On a later
                        // channel change, a phone opens PlayerView and a tablet keeps its state.
                        if (PlayerDisplayState == PlayerDisplayState.Unknown)
                        {
                            PlayerDisplayState = lineupManager.IsPlaying ? PlayerDisplayState.PlayerView : PlayerDisplayState.BottomBarView;
                        }
                        else if (!DeviceUtils.IsTablet)
                        {
                            PlayerDisplayState = PlayerDisplayState.PlayerView;
                        }

                        // Saved only when the channel actually differs from lastTunedChannel, so
                        // tuning the same non-video channel again does not rewrite settings.
                        appSettings.LastTunedChannelId = channel.Id;
                        appSettings.StoreSettings();
                    }
                    // Also updated after a video channel, so moving from a video channel back to
                    // an earlier audio channel still counts as a change.
                    lastTunedChannel = channel;
                }
            }
            else
            {
                PlayerDisplayState = PlayerDisplayState.Unknown;
                lastTunedChannel = null;
            }
        }
    }
}
