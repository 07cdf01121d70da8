/*
 * Translates Android MediaSession transport requests (play, pause, stop, skip, search, play by
 * media id and custom like, unlike and smart-tune actions) into calls on the remote player
 * manager. Pause, play, skip and stop first offer the request to the preroll ads manager, and a
 * true result from it leaves the player untouched. The four collaborators are registered with an
 * instance holder at construction. Each override calls its base implementation before doing its
 * own work.
 */
using System;
using Android.Content;
using Android.Media.Session;
using Android.OS;
using Galaxie.Core.Ads;
using Galaxie.Core.PlayerHelper;
using Galaxie.Core.Service;
using LikeStatus = Communication.Galaxie.LikeStatus;

namespace SylaTor.MediaSessionStingray
{
    /// <summary>
    /// A class to handle MediaSession requests.
    /// The logic behind the media session is setting up here.
    /// </summary>
    public class MediaSessionCallback : MediaSession.Callback
    {
        /// <summary>
        /// The lineup manager instance.
        /// </summary>
        private readonly ILineupManager lineupManager;
        /// <summary>
        /// Used only by stop, to dismiss the media notification.
        /// </summary>
        private readonly IMediaSessionUpdater mediaSessionUpdater;
        /// <summary>
        /// Consulted first on pause, play, skip and stop; a true result means the ad flow consumed
        /// the request.
        /// </summary>
        private readonly IPrerollAdsManager prerollAdsManager;

        /// <summary>
        /// The instance holder.
        /// </summary>
        private readonly Stingray.UI.Utils.InstanceHolder instanceHolder =
            new Stingray.UI.Utils.InstanceHolder();

        /// <summary>
        /// The remote player manager instance.
        /// </summary>
        private readonly IRemotePlayerManager remotePlayerManager;
        
        /// <summary>
        /// Parametrised constructor.
        /// </summary>
        public MediaSessionCallback(ILineupManager lineupManager, IRemotePlayerManager remotePlayerManager,
            IMediaSessionUpdater mediaSessionUpdater, IPrerollAdsManager prerollAdsManager)
        {
            this.remotePlayerManager = instanceHolder.Hold(remotePlayerManager);
            this.lineupManager = instanceHolder.Hold(lineupManager);
            this.mediaSessionUpdater = instanceHolder.Hold(mediaSessionUpdater);
            this.prerollAdsManager = instanceHolder.Hold(prerollAdsManager);
        }

        /// <inheritdoc />
        public override void OnCustomAction(string action, Bundle extras)
        {
            base.OnCustomAction(action, extras);

            // The string switch compares ordinally and case-sensitively; an unrecognised action
            // string has no effect.
            switch (action)
            {
                case "CUSTOM_ACTION_LIKE":
                    remotePlayerManager.CurrentTrackSetLikeStatus(LikeStatus.Like);
                    break;
                case "CUSTOM_ACTION_UNLIKE":
                    remotePlayerManager.CurrentTrackSetLikeStatus(LikeStatus.Unlike);
                    break;
                case "CUSTOM_ACTION_SMART_TUNE":
                {
                    // Smart tune is offered, and acts, only while a channel is tuned.
                    if (lineupManager.TunedState == TunedState.Tuned) remotePlayerManager.SmartTune();

                    break;
                }
            }
        }

        /// <inheritdoc />
        public override bool OnMediaButtonEvent(Intent mediaButtonEvent)
        {
            // Pass-through: the base callback decodes media key events and dispatches them to the
            // matching overrides below, such as OnPlay or OnSkipToNext.
            return base.OnMediaButtonEvent(mediaButtonEvent);
        }

        /// <inheritdoc />
        public override void OnPause()
        {
            base.OnPause();

            // Pause and stop share the same ad hook.
            if (prerollAdsManager.HandleRemotePause()) 
                return;

            // A pause request stops the player rather than pausing it.
            remotePlayerManager.Stop();
        }

        /// <inheritdoc />
        public override void OnPlay()
        {
            base.OnPlay();

            if (prerollAdsManager.HandleRemotePlay()) 
                return;

            remotePlayerManager.Play();
        }

        /// <inheritdoc />
        public override async void OnPlayFromMediaId(string mediaId, Bundle extras)
        {
            base.OnPlayFromMediaId(mediaId, extras);

            // Because this method is async void, an exception escaping it could not be observed by
            // the caller and would be rethrown on the synchronization context; the empty catch
            // discards every failure of the channel play.
            try
            {
                await remotePlayerManager.PlayChannelAsync(mediaId);
            }
            catch (Exception)
            {
            }
        }

        /// <inheritdoc />
        public override void OnPlayFromSearch(string query, Bundle extras)
        {
            base.OnPlayFromSearch(query, extras);

            // A null or empty query, such as a play request with no search terms, resumes playback
            // instead of searching.
            if (string.IsNullOrEmpty(query))
                remotePlayerManager.Play();
            else
                remotePlayerManager.Search(query);
        }

        /// <inheritdoc />
        public override void OnSkipToNext()
        {
            base.OnSkipToNext();

            if (prerollAdsManager.HandleRemoteSkip()) 
                return;
            
            // Every skip arriving through the session is recorded with the Manual reason.
            remotePlayerManager.Skip(Communication.Segment.SegmentLogs.SkipReason.Manual);
        }

        /// <inheritdoc />
        public override void OnStop()
        {
            base.OnStop();
            
            if (prerollAdsManager.HandleRemotePause())
                return;

            remotePlayerManager.Stop();
            // The notification is dismissed only after a stop that the ad flow did not consume.
            mediaSessionUpdater.DismissNotification();
        }
    }
}
