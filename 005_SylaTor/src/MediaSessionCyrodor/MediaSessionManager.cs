/*
 * Lazily builds a single Android MediaSession and stores it on the audio session object, so Init
 * and GetMediaSession create it only when none is present. The session routes media button events
 * through a pending broadcast to MusicBroadcastReceiver and routes transport controls to a
 * MediaSessionCallback built from the same collaborators. Created objects (pending intent, session
 * and callback) are registered with the instance holder. Dispose deactivates the audio session and
 * then disposes that holder.
 */
using System;
using Android.App;
using Android.Content;
using Android.Media.Session;
using Galaxie.Core.Ads;
using Galaxie.Core.PlayerHelper;
using Galaxie.Core.Service;
using Java.Lang;
using Stingray.Audio.Android.Session;
using Stingray.UI.Android.API;
using Stingray.UI.Utils;
using LikeStatus = Communication.Galaxie.LikeStatus;

namespace SylaTor.MediaSessionStingray
{
    /// <inheritdoc cref="IMediaSessionManager" />
    public class MediaSessionManager : IMediaSessionManager, IDisposable
    {
        /// <summary>
        /// The instance holder.
        /// </summary>
        private readonly InstanceHolder instanceHolder = new InstanceHolder();

        /// <summary>
        /// The application context builds the intent and the session; the other collaborators are
        /// handed unchanged to the callback created here.
        /// </summary>
        private readonly AndroidApplicationContext applicationContext;
        private readonly ILineupManager lineupManager;
        private readonly IMediaSessionUpdater mediaSessionUpdater;
        private readonly IPrerollAdsManager prerollAdsManager;
        private readonly IRemotePlayerManager remotePlayerManager;
        private readonly IAudioSessionAndroid sessionAndroid;

        /// <Summary>
        /// Parametrised constructor.
        /// </Summary>
        public MediaSessionManager(IAudioSessionAndroid sessionAndroid, AndroidApplicationContext applicationContext,
            ILineupManager lineupManager, IRemotePlayerManager remotePlayerManager,
            IMediaSessionUpdater mediaSessionUpdater, IPrerollAdsManager prerollAdsManager)
        {
            this.applicationContext = instanceHolder.Hold(applicationContext);
            this.sessionAndroid = instanceHolder.Hold(sessionAndroid);
            this.remotePlayerManager = instanceHolder.Hold(remotePlayerManager);
            this.lineupManager = instanceHolder.Hold(lineupManager);
            this.mediaSessionUpdater = instanceHolder.Hold(mediaSessionUpdater);
            this.prerollAdsManager = instanceHolder.Hold(prerollAdsManager);
        }

        /// <inheritdoc />
        public void Dispose()
        {
            // The null-conditional skips deactivation when no audio session is held.
            sessionAndroid?.ActivateSession(false);

            instanceHolder.Dispose();
        }

        /// <summary>
        /// Get the current MediaSession and if not defined create a new one.
        /// </summary>
        public MediaSession GetMediaSession()
        {
            // Init runs first, so a missing session is created before it is returned.
            Init();
            return sessionAndroid.MediaSession;
        }

        /// <summary>
        /// Initialise the MediaSession.
        /// </summary>
        public void Init()
        {
            // Locking the private holder makes the check and the creation one atomic step, so
            // concurrent first calls build only one session; C# locks are reentrant, so the Hold
            // calls made inside creation on the same thread do not block.
            lock (instanceHolder)
            {
                var androidMediaSession = sessionAndroid.MediaSession;
                // A session already present on the audio session object is kept as it is.
                if (androidMediaSession == null)
                {
                    androidMediaSession = CreateAndroidMediaSession();

                    sessionAndroid.MediaSession = androidMediaSession;
                }
            }
        }

        /// <summary>
        /// Enable, and attach a MediaSession to the current audio player session of this application.
        /// </summary>
        /// <returns>The just created MediaSession.</returns>
        private MediaSession CreateAndroidMediaSession()
        {
            var intent = new Intent(Intent.ActionMediaButton);
            // The explicit component targets the broadcast at the receiver class alone rather than
            // at any matching receiver.
            var componentName = new ComponentName(applicationContext, Class.FromType(typeof(MusicBroadcastReceiver)));
            intent.SetComponent(componentName);
            var pendingIntent = instanceHolder.Hold(PendingIntent.GetBroadcast(applicationContext, 0, intent, 0));

            var mediaSession = instanceHolder.Hold(new MediaSession(applicationContext,
                applicationContext.Application.PackageName));
            // These flags declare that the session handles both media buttons and transport
            // controls.
            mediaSession.SetFlags(MediaSessionFlags.HandlesMediaButtons | MediaSessionFlags.HandlesTransportControls);

            var mediaSessionCallback =
                instanceHolder.Hold(new MediaSessionCallback(lineupManager, remotePlayerManager, mediaSessionUpdater,
                    prerollAdsManager));

            // Receiver and callback are set before the session is returned and stored, so callers
            // never see an unwired session.
            mediaSession.SetMediaButtonReceiver(pendingIntent);
            mediaSession.SetCallback(mediaSessionCallback);

            return mediaSession;
        }
    }
}
