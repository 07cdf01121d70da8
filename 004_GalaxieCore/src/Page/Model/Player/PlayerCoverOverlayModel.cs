/*
 * Presents the player's cover overlay. It reads the tuned channel, tuned state, current track and
 * sleep timer values straight from the lineup and sleep timer managers. It builds popup menus for
 * the track, its artists and the channel through the popup menu builder. The constructor
 * subscribes to sleep timer and tuned-state events and binds the lineup manager's TunedChannel,
 * re-raising each under this model's own property and event names. Dispose removes those
 * subscriptions and disposes instanceHolder last, which holds every dependency plus the binding.
 */
using System;
using Galaxie.Core.Command;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Service;
using System.Collections.Generic;
using System.Collections.Immutable;
using Communication.Segment.SegmentLogs;
using Galaxie.Core.Features;
using Stingray.UI.Menu;
using Stingray.UI.Utils;

namespace Galaxie.Core.Page.Model.Player
{
    public class PlayerCoverOverlayModel : NotifyProperty, IPlayerCoverOverlayModel
    {
       private readonly ICommandManager commandManager;

       private readonly IContextualMenuHelper contextualMenuHelper;

       private readonly IFeatureSet featureSet;

       /// <summary>
       /// Every injected service and the binding are passed through Hold, so one
       /// instanceHolder.Dispose call in Dispose covers all of them.
       /// </summary>
       private readonly InstanceHolder instanceHolder;

       private readonly ILineupManager lineupManager;

       private readonly PopupMenuBuilder popupMenuBuilder;

       private readonly ISleepTimerManager sleepTimerManager;

       private Binding lineupManagerBinding;

       /// <summary>
       /// Starts as an empty delegate so it can be invoked without a null check, even when nothing
       /// has subscribed.
       /// </summary>
       public event Action<TunedState> TunedStateChanged = delegate {};


        //
        // Constructors
        //

        public PlayerCoverOverlayModel(ILineupManager lineupManager, IContextualMenuHelper contextualMenuHelper, ISleepTimerManager sleepTimerManager, IFeatureSet featureSet, PopupMenuBuilder popupMenuBuilder, ICommandManager commandManager)
        {
            instanceHolder = new InstanceHolder();
            this.commandManager = instanceHolder.Hold(commandManager);
            this.sleepTimerManager = instanceHolder.Hold(sleepTimerManager);
            this.popupMenuBuilder = instanceHolder.Hold(popupMenuBuilder);
            this.featureSet = instanceHolder.Hold(featureSet);
            this.contextualMenuHelper = instanceHolder.Hold(contextualMenuHelper);
            this.lineupManager = instanceHolder.Hold(lineupManager);
            this.sleepTimerManager.PropertyChanged += OnSleepTimerPropertyChanged;
            this.lineupManager.TunedStateChanged += OnTunedStateChanged;
            DoBindings();
        }

        //
        // Properties
        //

        public bool CanShowVIPFeatures => featureSet.CanShowVIPFeatures;

        /// <summary>
        /// Null when the lineup manager has no track lineup, because the null-conditional
        /// short-circuits before reading CurrentTrack.
        /// </summary>
        public ITrack CurrentTrack => lineupManager.TrackLineup?.CurrentTrack;

        public TimeSpan SleepTimerRemainingTime => sleepTimerManager.TimeRemaining;

        public TimerState SleepTimerState => sleepTimerManager.TimerState;

        public Channel TunedChannel => lineupManager.TunedChannel;

        public TunedState TunedState => lineupManager.TunedState;

        //
        // Methods
        //

        public IImmutableList<Artist> GetArtists()
        {
            // Null when either the track lineup or its current track is missing, so callers must
            // handle null as well as an empty list.
            return lineupManager.TrackLineup?.CurrentTrack?.Artists;
        }

        public IList<PopupMenuItem> GetOverlayArtistListMenuOptions(IAnchor anchor)
        {
            TunableTrack currentTrack = lineupManager.TrackLineup?.CurrentTrack;

            // No menu is built while there is no current track or the track is flagged IsAds;
            // callers receive null, not an empty list.
            if (currentTrack == null || currentTrack.IsAds)
            {
                return null;
            }

            // Builder options are made fresh on each call, so a change in the VIP or vibes feature
            // flags shows up the next time the menu is requested. ShowArtistInfoMenu is handed
            // over as a delegate the builder can call with an anchor, an artist, the options and a
            // channel.
            return popupMenuBuilder.GetOverlayArtistListMenuOptions(
                anchor,
                currentTrack.Artists,
                PopupMenuBuilder.MakePopupBuilderOptions(
                    CanShowVIPFeatures,
                    featureSet.CanShowVibesFeatures
                ),
                lineupManager.TunedChannel,
                ShowArtistInfoMenu
            );
        }

        public IList<PopupMenuItem> GetOverlayChannelInfoMenuOptions()
        {
            return popupMenuBuilder.GetChannelMenuOptions(
                lineupManager.TunedChannel
            );
        }

        public IList<PopupMenuItem> GetOverlayTrackInfoMenuOptions()
        {
            TunableTrack currentTrack = lineupManager.TrackLineup?.CurrentTrack;

            if (currentTrack == null || currentTrack.IsAds)
            {
                return null;
            }

            return popupMenuBuilder.GetTrackInfoMenuOptions(
                currentTrack,
                PopupMenuBuilder.MakePopupBuilderOptions(
                    CanShowVIPFeatures,
                    featureSet.CanShowVibesFeatures
                ),
                lineupManager.TunedChannel
            );
        }

        public void NavigateToSleepTimer()
        {
            commandManager.NavigateToSleepTimer(true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removing both handlers stops the managers from calling back into this model
                // after it is disposed.
                sleepTimerManager.PropertyChanged -= OnSleepTimerPropertyChanged;
                lineupManager.TunedStateChanged -= OnTunedStateChanged;
                // Resetting to an empty delegate drops outside subscribers while keeping any later
                // invocation null-safe.
                TunedStateChanged = delegate {};
                instanceHolder.Dispose();
            }

            base.Dispose(disposing);
        }

        private void DoBindings()
        {
            // Kept in a field and in instanceHolder; when the lineup manager reports a
            // TunedChannel change, the callback re-raises it as this model's TunedChannel
            // property.
            lineupManagerBinding = new Binding(lineupManager);
            lineupManagerBinding.Bind(nameof(lineupManager.TunedChannel), delegate {
                NotifyPropertyChanged(nameof(TunedChannel));
            });
            instanceHolder.Hold(lineupManagerBinding);
        }

        private void OnSleepTimerPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            // Only a TimeRemaining change is forwarded, renamed to SleepTimerRemainingTime; every
            // other sleep timer property name is ignored here.
            if (nameof(sleepTimerManager.TimeRemaining) == eventArgs.PropertyName)
            {
                NotifyPropertyChanged(nameof(SleepTimerRemainingTime));
            }
        }

        private void OnTunedStateChanged(TunedState tunedState)
        {
            // Relays the lineup manager's tuned state unchanged to this model's own subscribers.
            TunedStateChanged(tunedState);
        }

        private void ShowArtistInfoMenu(IAnchor anchor, Artist artist, PopupBuilderOptions options, Channel contextChannel)
        {
            List<PopupMenuItem> items = popupMenuBuilder.GetArtistInfoMenuOptions(artist, options, contextChannel);
            // The header shows the artist's name and like status, and the menu is placed at the
            // anchor the builder passed back.
            contextualMenuHelper.ShowGenericPopupMenuWithLikeableHeader(items, artist.Name, artist.LikeStatus, anchor, true);
        }
    }
}
