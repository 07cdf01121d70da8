/*
 * Drives the player header, whose text alternates between the channel name and more info every
 * five seconds while the player is shown as a bottom bar with a channel tuned. Player display
 * state changes, tuned state changes and changes to this model's Channel property all call
 * UpdateTimerState. UpdateTimerState cancels the pending tick, shows the channel name again and
 * posts a new delayed tick. Each tick flips CurrentTimerState and posts the next tick on the UI
 * thread queue. The cycle keeps going until a guard in StartTimer fails or a cancel removes the
 * pending tick.
 */
using System;
using System.Collections.Generic;
using Communication.Galaxie;
using Communication.Segment;
using Galaxie.Core.Constant;
using Galaxie.Core.Service;
using Communication.Segment.SegmentLogs;
using Stingray.UI.Menu;
using Stingray.UI.Threading;
using Stingray.UI.Utils;

namespace Galaxie.Core.Page.Model.Player
{
    public sealed class PlayerHeaderModel : PlayerBaseInfoModel, IPlayerHeaderModel
    {
        /// <summary>
        /// Delay between header flips: each of the two texts stays visible for 5000 ms before the
        /// next tick.
        /// </summary>
        private const long TIMER_REFRESH_DELAY_MS = 5000L;

        private readonly InstanceHolder instanceHolder;

        private readonly ILineupManager lineupManager;

        private readonly IPlayerState playerState;

        private readonly PopupMenuBuilder popupMenuBuilder;


        private readonly ISegmentLogger segmentLogger;

        private readonly IUIThreadQueue uiThread;

        private NowPlayingTimerState currentTimerState;

        public event Action<PlayerDisplayState> PlayerDisplayStateChanged = delegate {};

        public event Action<TunedState> TunedStateChanged = delegate {};

        //
        // Constructors
        //

        public PlayerHeaderModel(IUIThreadQueue uiThread, IPlayerState playerState, ILineupManager lineupManager, PopupMenuBuilder popupMenuBuilder, IPlayerInfo playerInfo, ISegmentLogger segmentLogger) : base(lineupManager, playerInfo)
        {
            instanceHolder = new InstanceHolder();
            this.uiThread = instanceHolder.Hold(uiThread);
            this.playerState = instanceHolder.Hold(playerState);
            this.lineupManager = instanceHolder.Hold(lineupManager);
            this.popupMenuBuilder = instanceHolder.Hold(popupMenuBuilder);
            this.segmentLogger = instanceHolder.Hold(segmentLogger);
            this.playerState.OnStateChange += OnPlayerStateChange;
            this.lineupManager.TunedStateChanged += OnTunedStateChanged;
            DoBindings();
        }

        //
        // Properties
        //

        public NowPlayingTimerState CurrentTimerState
        {
            get => currentTimerState;
            set
            {
                // Equal values return early so listeners only hear of real changes. For example,
                // resetting to DisplayChannelName while it is already shown raises nothing.
                if (currentTimerState == value)
                {
                    return;
                }

                currentTimerState = value;
                NotifyPropertyChanged(nameof(CurrentTimerState));
            }
        }

        public PlayerDisplayState PlayerDisplayState
        {
            get => playerState.PlayerDisplayState;
            // Reads and writes go straight to the shared player state; this model keeps no copy of
            // its own.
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

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                playerState.OnStateChange -= OnPlayerStateChange;
                lineupManager.TunedStateChanged -= OnTunedStateChanged;
                // Handlers are removed before the cancel, so no event can post a fresh tick after
                // the pending one is removed.
                CancelTimer();
                TunedStateChanged = delegate {};
                PlayerDisplayStateChanged = delegate {};
                instanceHolder.Dispose();
            }

            base.Dispose(disposing);
        }

        private void CancelTimer()
        {
            // Removes the pending UpdateTimerInfo post from the UI thread queue, so a reset never
            // leaves two ticks running.
            uiThread.Cancel(UpdateTimerInfo);
        }

        private void OnPlayerStateChange(object sender, PlayerDisplayState playerDisplayState)
        {
            UpdateTimerState();
            PlayerDisplayStateChanged(playerDisplayState);
        }

        private void OnTunedStateChanged(TunedState tunedState)
        {
            UpdateTimerState();
            TunedStateChanged(tunedState);
        }

        /// <summary>
        /// The name/details cycle restarts on the channel name whenever another channel is tuned.
        /// </summary>
        private void DoBindings()
        {
            var binding = new Binding(this);
            binding.Bind(nameof(Channel), UpdateTimerState);
            instanceHolder.Hold(binding);
        }

        private void StartTimer()
        {
            // A display state other than BottomBarView, no tuned channel, or a tuned state other
            // than Tuned stops the cycle. The header then stays on whatever CurrentTimerState last
            // held, which can be DisplayMoreInfo if the stop comes right after a tick.
            if (PlayerDisplayState != PlayerDisplayState.BottomBarView || lineupManager.TunedChannel == null || lineupManager.TunedState != TunedState.Tuned)
            {
                return;
            }

            uiThread.PostDelayed(UpdateTimerInfo, TIMER_REFRESH_DELAY_MS);
        }

        private void UpdateTimerInfo()
        {
            // Example: DisplayChannelName becomes DisplayMoreInfo; DisplayMoreInfo, or any other
            // value, becomes DisplayChannelName.
            NowPlayingTimerState nextTimerState = CurrentTimerState != NowPlayingTimerState.DisplayChannelName ? NowPlayingTimerState.DisplayChannelName : NowPlayingTimerState.DisplayMoreInfo;
            CurrentTimerState = nextTimerState;
            StartTimer();
        }

        private void UpdateTimerState()
        {
            CancelTimer();
            // Every reset shows the channel name first, so after any state or channel change the
            // five-second cycle always begins from it.
            CurrentTimerState = NowPlayingTimerState.DisplayChannelName;
            StartTimer();
        }
    }
}
