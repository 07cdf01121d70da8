/*
 * Runs an Android media browser service that exposes a browse tree and a media session to Android
 * Auto and two other accepted client packages. OnCreate takes shared services from the service
 * locator and wires handlers on the session updater, car manager and remote player manager. It
 * also binds eight player properties, so any change posts a session refresh to the UI thread
 * queue. Browse requests are answered through the car manager, running a retrying session
 * initialization first when the account is not ready to play. A nested helper follows playback
 * state changes to move the service into and out of the foreground with a media notification, and
 * OnDestroy removes the session updater handlers and disposes the held instances.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Media;
using Android.Media.Browse;
using Android.Media.Session;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Service.Media;
using AndroidX.Core.Content;
using Communication.ErrorLogger;
using Communication.ErrorLogger.ErrorLogs;
using SylaTor.MediaSessionStingray;
using Galaxie.Core.Auto;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page;
using Galaxie.Core.Page.Model.Player;
using Galaxie.Core.PlayerHelper;
using Galaxie.Core.Resources;
using Galaxie.Core.Service;
using Galaxie.Core.Setup;
using Stingray.UI.Android.Service;
using Stingray.UI.Logging;
using Stingray.UI.Core.API.Service;
using Stingray.UI.Utils;
using Stingray.UI.Network;
using Stingray.UI.Threading;
using Stingray.UI.Core.API.Utils;
using Action = System.Action;
using Channel = Galaxie.Core.Data.Model.Channel;
using Error = Communication.Galaxie.Model.Error;
using Uri = Android.Net.Uri;

namespace SylaTor.MediaService
{
    /// <summary>
    /// The explicit Java service name and the standard media browser intent filter are what let
    /// browser clients find and bind to this service.
    /// </summary>
    [ Service( Name = "galaxie.android.StingrayMediaBrowserService" ) ]
    [ IntentFilter( new[] { "android.media.browse.MediaBrowserService" } ) ]
    public class StingrayMediaBrowserService : MediaBrowserService
    {
        #region Property

        // The Android Auto projection app, one of the three client packages IsValid accepts.
        private const          string                   AUTO_APP_PACKAGE_NAME = "com.google.android.projection.gearhead";
        // Hold's return value is assigned straight to each field in OnCreate, and the holder is
        // disposed once in OnDestroy.
        private readonly       InstanceHolder           instanceHolder        = new InstanceHolder();
        private                Binding?                 binding;
        private                CarManager               carManager;
        private                IConnectivityService     connectivityUtil;
        // Set at the end of OnDestroy; DoRefresh and OnLoadChildren read it after each await so
        // work started before teardown stops instead of using a destroyed service.
        private                bool                     isDisposed;
        // Snapshot of what is playing; UpdateMediaSession only pushes it to the session when
        // UpdateMediaInfo reports a change.
        private                GalaxieMediaInfo         mediaInfo;
        private                IMediaSessionUpdater     mediaSessionUpdater;
        private                IPhoenixLogger           phoenixLogger;
        private                IRemotePlayerManager     remotePlayerManager;
        // Created in OnCreate; OnDestroy needs this same instance to remove the two handlers
        // registered with it.
        private                ServiceHelper?           serviceHelper;
        private                IUIThreadQueue           uiThread;

        #endregion

        #region Public method

        public override void OnCreate()
        {
            base.OnCreate();
            
            //Instantiating Service
            connectivityUtil = instanceHolder.Hold( ServiceLocator.GetService<IConnectivityService>() );
            // The session updater is taken before ServiceHelper exists so its playback and
            // metadata events can drive the foreground state and notification.
            mediaSessionUpdater = instanceHolder.Hold( ServiceLocator.GetService<IMediaSessionUpdater>() );
            this.serviceHelper = new ServiceHelper( this );
            mediaSessionUpdater.OnMediaSessionPlaybackStateChanged += serviceHelper.OnMediaSessionPlaybackStateChanged;
            mediaSessionUpdater.OnMediaSessionMetadataUpdated += serviceHelper.OnMediaSessionMetadataUpdated;

            // Init must run before GetMediaSession, and assigning SessionToken publishes that
            // session to clients connecting through OnGetRoot.
            IMediaSessionManager manager = ServiceLocator.GetService<IMediaSessionManager>();
            manager.Init();
            SessionToken = manager.GetMediaSession().SessionToken;
            mediaInfo = instanceHolder.Hold( new GalaxieMediaInfo() );
            carManager = instanceHolder.Hold( ServiceLocator.GetService<CarManager>() );
            remotePlayerManager = instanceHolder.Hold( ServiceLocator.GetService<IRemotePlayerManager>() );
            uiThread = instanceHolder.Hold( ServiceLocator.GetService<IUIThreadQueue>() );
            phoenixLogger = instanceHolder.Hold( ServiceLocator.GetService<IPhoenixLogger>() );
            // OnSearchError is an event added to, while LoadChannelCallback and OnError are plain
            // assignments that replace any delegate set before.
            carManager.OnUpdateTabs += OnUpdate;
            remotePlayerManager.OnSearchError += ShowSearchError;
            remotePlayerManager.LoadChannelCallback = LoadChannelCallback;
            remotePlayerManager.OnError = ShowError;

            //Binding part
            DoBindings();
            // Bindings exist before this check, so later changes refresh the session; if already
            // playing the current track is pushed now, otherwise the last channel is shown.
            if( remotePlayerManager.TunedState == TunedState.Playing )
                UpdateMediaSessionInfo();
            else
                ShowLastChannel();
        }

        public override void OnDestroy()
        {
            // The updater stays null if OnCreate did not reach its assignment, so the handler
            // removal is skipped.
            if( mediaSessionUpdater != null )
            {
                mediaSessionUpdater.OnMediaSessionPlaybackStateChanged -= serviceHelper.OnMediaSessionPlaybackStateChanged;
                mediaSessionUpdater.OnMediaSessionMetadataUpdated -= serviceHelper.OnMediaSessionMetadataUpdated;
            }

            // Drops an UpdateMediaSession call still queued by UpdateMediaSessionInfo so it cannot
            // run after the held instances are disposed.
            uiThread?.Cancel( UpdateMediaSession );
            this.binding?.Dispose();
            this.instanceHolder.Dispose();
            this.isDisposed = true;
            base.OnDestroy();
        }

        public override BrowserRoot? OnGetRoot( string clientPackageName, int clientUid, Bundle? rootHints )
        {
            // Returning null from OnGetRoot refuses the client, so any package outside IsValid's
            // three names cannot browse.
            if( !IsValid( clientPackageName ) )
            {
                Logs.Warning( "Unrecognized clientPackageName in StingrayMediaBrowserService.OnGetRoot : " 
                        + clientPackageName, "stingray_ui_android" );
                return null;
            }

            // The hints show browsable items as category lists (value 3) and playable items as a
            // grid (value 2), opt in to tabs, allow at most 4 root children, and give flag value
            // 1, MediaItem's browsable flag, for root children.
            Bundle extra = new Bundle();
            extra.PutBoolean( AndroidAutoConstants.CONTENT_STYLE_SUPPORTED, true );
            extra.PutInt( AndroidAutoConstants.CONTENT_STYLE_BROWSABLE_HINT,
                    AndroidAutoConstants.CONTENT_STYLE_CATEGORY_LIST_ITEM_HINT_VALUE );
            extra.PutInt( AndroidAutoConstants.CONTENT_STYLE_PLAYABLE_HINT,
                    AndroidAutoConstants.CONTENT_STYLE_GRID_ITEM_HINT_VALUE );
            extra.PutBoolean( "android.media.browse.AUTO_TABS_OPT_IN_HINT", true );
            extra.PutInt( "androidx.media.MediaBrowserCompat.Extras.KEY_ROOT_CHILDREN_LIMIT", 4 );
            extra.PutInt( "androidx.media.MediaBrowserCompat.Extras.KEY_ROOT_CHILDREN_SUPPORTED_FLAGS", 1 );
            // "__ROOT__" is the mediaId later passed to OnLoadChildren and from there to
            // FetchData.
            return new BrowserRoot( "__ROOT__", extra );
        }

        // Being async void, nothing awaits this method, so every failure has to be handled inside
        // it; exceptions go to the catch block below.
        public override async void OnLoadChildren( string mediaId, Result result )
        {
            try
            {
                // Detach must come before returning so SendResult can be called later from a
                // promise callback or after the await.
                result.Detach();

                // Fast path: with a ready account the tree is fetched directly, with no session
                // refresh.
                if( carManager.IsAccountReadyToPlay() )
                {
                    LoadChildren( mediaId, result );
                    return;
                }

                // Offline and not ready: a critical error is shown and the client gets an empty
                // list instead of waiting.
                if( !connectivityUtil.IsConnected )
                {
                    mediaSessionUpdater.ShowCriticalError( Strings.AndroidAutoNoInternetConnectionTitle );
                    result.SendResult( new JavaList<MediaBrowser.MediaItem>() );
                    return;
                }

                // May loop through several Retry results before finishing; the service can be
                // destroyed meanwhile, hence the isDisposed check right after.
                bool refreshSucceed = await DoRefresh();

                if( this.isDisposed )
                {
                    result.SendResult( new JavaList<MediaBrowser.MediaItem>() );
                    return;
                }

                if( refreshSucceed )
                {
                    LoadChildren( mediaId, result );
                    return;
                }

                // Refresh failed; DoRefresh has already shown the matching error, so only the
                // empty reply is left.
                result.SendResult( new JavaList<MediaBrowser.MediaItem>() );
            }
            catch( Exception e )
            {
                // Logs the failure with the exception message and stack trace joined by " >>> ".
                phoenixLogger.Log( new LogErrorInfo
                    {
                        ErrorType = LogErrorType.LogError,
                        Message = "MediaBrowserService load childrend failed",
                        Info = e.Message + "  >>>  " + e.StackTrace
                    }
                );
            }
        }

        // When the app task is removed, the player is reset unless the lineup is in podcast mode,
        // and the notification is dismissed in both cases.
        public override void OnTaskRemoved( Intent? rootIntent )
        {
            base.OnTaskRemoved( rootIntent );
            IPlayerCommands playerCommand = ServiceLocator.GetService<IPlayerCommands>();
            ILineupManager lineupManager = ServiceLocator.GetService<ILineupManager>();

            if( playerCommand != null && lineupManager.CurrentListeningMode != ListeningMode.Podcasts )
                playerCommand.Reset();
                
            this.mediaSessionUpdater?.DismissNotification();
        }

        #endregion

        #region Private method

        // Icon wins over ImageUrl: an item with Icon "x" that matches no drawable gets no image at
        // all, even if ImageUrl is set; Track items are playable and every other type is
        // browsable.
        private MediaBrowser.MediaItem CreateMediaItem( CarItem mediaItem )
        {
            MediaDescription.Builder builder = new MediaDescription.Builder();
            builder.SetMediaId( mediaItem.MediaID );
            builder.SetTitle( mediaItem.Name );

            if( !string.IsNullOrEmpty( mediaItem.Description ) )
                builder.SetSubtitle( mediaItem.Description );

            if( !string.IsNullOrEmpty( mediaItem.Icon ) )
            {
                int drawableID = GetDrawableID( mediaItem.Icon );
                if( drawableID != -1 )
                    builder.SetIconBitmap( BitmapFactory.DecodeResource( Resources, drawableID ) );
            }
            else if( !string.IsNullOrEmpty( mediaItem.ImageUrl ) )
                builder.SetIconUri( Uri.Parse( mediaItem.ImageUrl ) );

            MediaItemFlags mediaItemType = mediaItem.Type == CarItemType.Track ? MediaItemFlags.Playable : MediaItemFlags.Browsable;
            return new MediaBrowser.MediaItem( builder.Build(), mediaItemType );
        }

        // Maps the three known car icon names to drawables; -1 means no match and CreateMediaItem
        // then sets no bitmap.
        private static int GetDrawableID( string image )
        {
            if (image == Images.CarHistoryIcon)
                return Resource.Drawable.ic_history;
            if( image == Images.CarChannelsIcon )
                return Resource.Drawable.ic_stations;
            if( image == Images.CarExploreIcon )
                return Resource.Drawable.ic_explore;

            return -1;
        }

        // Exact, case-sensitive match against three package names.
        private static bool IsValid( string clientPackageName )
        {
            return AUTO_APP_PACKAGE_NAME.Equals( clientPackageName ) || "com.stingray.galaxie.android".Equals( clientPackageName ) || "ca.galaxie.mobile.biz".Equals( clientPackageName );
        }

        // Keeps the order of the car items; an empty list gives an empty JavaList.
        private JavaList<MediaBrowser.MediaItem> CreateResult( IList<CarItem> list )
        {
            JavaList<MediaBrowser.MediaItem> result = new JavaList<MediaBrowser.MediaItem>();

            foreach( CarItem mediaItem in list )
                result.Add( this.CreateMediaItem( mediaItem ) );

            return result;
        }

        // Each of the eight bound player properties calls UpdateMediaSessionInfo on change; the
        // source is set only after all the Bind calls.
        private void DoBindings()
        {
            this.binding = new Binding();
            this.binding.Bind<IRemotePlayerManager>( m => m.CurrentTrack, this.UpdateMediaSessionInfo );
            this.binding.Bind<IRemotePlayerManager>( m => m.MustShowChannelCover, this.UpdateMediaSessionInfo );
            this.binding.Bind<IRemotePlayerManager>( m => m.MustShowChannelLoader, this.UpdateMediaSessionInfo );
            this.binding.Bind<IRemotePlayerManager>( m => m.CanSkip, this.UpdateMediaSessionInfo );
            this.binding.Bind<IRemotePlayerManager>( m => m.TrackLikeStatus, this.UpdateMediaSessionInfo );
            this.binding.Bind<IRemotePlayerManager>( m => m.CanSmartTune, this.UpdateMediaSessionInfo );
            this.binding.Bind<IRemotePlayerManager>( m => m.CurrentChannelPosition, this.UpdateMediaSessionInfo );
            this.binding.Bind<IRemotePlayerManager>( m => m.TrackDuration, this.UpdateMediaSessionInfo );
            this.binding.BindingSource = this.remotePlayerManager;
        }

        // Calls InitGalaxieSession until it gives a final answer, returning false without any
        // message when the service was destroyed during an attempt.
        private async Task<bool> DoRefresh()
        {
            IGalaxieSessionInitializer initializer = ServiceLocator.GetService<IGalaxieSessionInitializer>();

            while( true )
            {
                InitSessionResult result = await initializer.InitGalaxieSession();

                if( isDisposed )
                    return false;

                switch( result.Result )
                {
                    case InitSessionResult.ResultType.Succeed:
                        return true;

                    case InitSessionResult.ResultType.Retry:
                        // Retry starts another attempt at once, with no delay and no limit on the
                        // number of attempts.
                        continue;

                    case InitSessionResult.ResultType.NoValidSession:
                    // An invalid session and a logged-out user both show the same critical
                    // no-valid-session error.
                    case InitSessionResult.ResultType.LogoutUser:
                        mediaSessionUpdater.ShowCriticalError( Strings.AndroidAutoNoValidSessionTitle );
                        return false;

                    case InitSessionResult.ResultType.Error:
                        mediaSessionUpdater.ShowError( Strings.AndroidAutoUnexpectedErrorTitle, Strings.AndroidAutoUnexpectedErrorMessage );
                        return false;

                    default:
                        // An unknown result throws; OnLoadChildren's catch block logs it.
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        // Assigned to the remote player manager in OnCreate; a channel it loads is shown in the
        // media session.
        private void LoadChannelCallback( Channel channel )
        {
            this.mediaSessionUpdater.ShowChannel( channel );
        }

        // Answers asynchronously: on success the car items become media items; on failure the
        // error is shown and null is sent as the result.
        private void LoadChildren( string mediaId, Result result )
        {
            Promise<IList<CarItem>, Error> promise = carManager.FetchData( mediaId );

            promise.OnThen += list =>
            {
                result.SendResult( CreateResult( list ) );
            };

            promise.OnOtherwise += error =>
            {
                ShowError( error );
                result.SendResult( null );
            };
        }

        // Handler for the car manager's OnUpdateTabs event; it re-runs ShowLastChannel.
        private void OnUpdate()
        {
            this.ShowLastChannel();
        }

        // Connectivity is checked before the error type, so when offline every error shows as no
        // internet connection; Canceled shows nothing.
        private void ShowError( Error error )
        {
            if( !connectivityUtil.IsConnected )
            {
                mediaSessionUpdater.ShowCriticalError( Strings.AndroidAutoNoInternetConnectionTitle );
                return;
            }

            switch( error.ErrorType )
            {
                case Communication.Galaxie.ErrorType.InvalidOS:
                case Communication.Galaxie.ErrorType.InvalidSession:
                    mediaSessionUpdater.ShowCriticalError( Strings.AndroidAutoNoValidSessionTitle );
                    break;

                case Communication.Galaxie.ErrorType.NoInternetConnection:
                case Communication.Galaxie.ErrorType.NoInternetConnectionWifi:
                    mediaSessionUpdater.ShowCriticalError( Strings.AndroidAutoNoInternetConnectionTitle );
                    break;

                case Communication.Galaxie.ErrorType.Canceled:
                    break;

                default:
                    mediaSessionUpdater.ShowError( Strings.AndroidAutoUnexpectedErrorTitle, Strings.AndroidAutoUnexpectedErrorMessage );
                    break;
            }
        }

        // Does nothing until the account is ready; when LoadLastPlayedChannel returns true the
        // rest is skipped, otherwise the current channel is shown if it has an id, else an empty
        // player.
        private void ShowLastChannel()
        {
            if( !carManager.IsAccountReadyToPlay() )
                return;

            if( this.remotePlayerManager.LoadLastPlayedChannel() )
                return;

            if( !string.IsNullOrEmpty( this.remotePlayerManager.Channel?.Id ) )
                this.mediaSessionUpdater.ShowChannel( this.remotePlayerManager.Channel );
            else
                this.mediaSessionUpdater.ShowEmptyPlayer();
        }

        // Search errors are forwarded as non-critical errors with their own title and message.
        private void ShowSearchError( string title, string message )
        {
            mediaSessionUpdater.ShowError( title, message );
        }

        // Compares the player's state against the stored snapshot so the session is only told of
        // real changes.
        private void UpdateMediaSession()
        {
            if( this.mediaInfo.UpdateMediaInfo( this.remotePlayerManager ) )
                this.mediaSessionUpdater.OnCurrentTrackUpdated( this.mediaInfo );
        }

        // Every binding change goes through the UI thread queue; OnDestroy cancels a call still
        // waiting there.
        private void UpdateMediaSessionInfo()
        {
            this.uiThread.Post( this.UpdateMediaSession );
        }

        #endregion

        // Keeps the service's foreground state and the media notification in step with playback
        // state events from the session updater.
        private class ServiceHelper
        {
            #region Property

            /// <summary>
            /// One id is used for the foreground notification and for the pause and metadata
            /// updates, so each Notify replaces the same notification.
            /// </summary>
            private const    int                         NOTIFICATION_ID = 1;
            private readonly MediaNotificationManager mediaNotificationManager;
            private readonly StingrayMediaBrowserService service;
            /// <summary>
            /// True only after a Playing state; until then pause and metadata events post no
            /// notification.
            /// </summary>
            private          bool                        canBeginNotification;
            /// <summary>
            /// Kept so a metadata update can rebuild the notification with the most recent playback
            /// state.
            /// </summary>
            private          PlaybackState?              lastState;
            /// <summary>
            /// Makes StartForegroundService run once per started period instead of on every Playing
            /// event.
            /// </summary>
            private          bool                        serviceInStartedState;

            #endregion

            #region Constructor

            public ServiceHelper( StingrayMediaBrowserService service )
            {
                this.service = service;
                mediaNotificationManager = new MediaNotificationManager( service );
            }

            #endregion

            #region Public Method 

            public void OnMediaSessionMetadataUpdated( MediaMetadata metadata )
            {
                UpdateNotificationMetadata( metadata );
            }

            /// <summary>
            /// Only Playing, Paused and Stopped act; any other state code is ignored.
            /// </summary>
            public void OnMediaSessionPlaybackStateChanged( PlaybackState playbackState, MediaMetadata metadata )
            {
                switch( playbackState.State )
                {
                    case PlaybackStateCode.Playing:
                        MoveServiceToStartedState( playbackState, metadata );
                        return;

                    case PlaybackStateCode.Paused:
                        UpdateNotificationForPause( playbackState, metadata );
                        return;

                    case PlaybackStateCode.Stopped:
                        MoveServiceOutOfStartedState();
                        return;
                }
            }

            #endregion

            #region Private method

            /// <summary>
            /// StopForeground(true) also removes the notification; the flags are reset so pause and
            /// metadata events are ignored until the next Playing.
            /// </summary>
            private void MoveServiceOutOfStartedState()
            {
                this.lastState = null;
                this.service.StopForeground( true );
                this.service.StopSelf();
                this.serviceInStartedState = false;
                this.canBeginNotification = false;
            }

            /// <summary>
            /// StartForeground runs on every Playing event, which refreshes the notification with
            /// the new state and metadata even when the service is already started.
            /// </summary>
            private void MoveServiceToStartedState( PlaybackState state, MediaMetadata metadata )
            {
                this.canBeginNotification = true;
                this.lastState = state;
                Notification notification = this.mediaNotificationManager.GetNotification( metadata, state, this.service.SessionToken );
                if( !this.serviceInStartedState )
                {
                    ContextCompat.StartForegroundService( this.service, new Intent( this.service, typeof( StingrayMediaBrowserService ) ) );
                    this.serviceInStartedState = true;
                }

                this.service.StartForeground( NOTIFICATION_ID, notification );
            }

            /// <summary>
            /// StopForeground(false) leaves foreground but keeps the notification, which Notify
            /// then redraws with the paused state.
            /// </summary>
            private void UpdateNotificationForPause( PlaybackState state, MediaMetadata metadata )
            {
                if( !this.canBeginNotification )
                    return;

                this.lastState = state;
                this.service.StopForeground( false );
                Notification notification = this.mediaNotificationManager.GetNotification( metadata, state, this.service.SessionToken );
                this.mediaNotificationManager.NotificationManager.Notify( NOTIFICATION_ID, notification );
            }

            /// <summary>
            /// Needs both a Playing state seen before and a stored state, since the notification is
            /// rebuilt from lastState and the new metadata.
            /// </summary>
            private void UpdateNotificationMetadata( MediaMetadata metadata )
            {
                if( !this.canBeginNotification )
                    return;

                if( this.lastState == null )
                    return;

                Notification notification = this.mediaNotificationManager.GetNotification( metadata, this.lastState, this.service.SessionToken );
                this.mediaNotificationManager.NotificationManager.Notify( NOTIFICATION_ID, notification );
            }

            #endregion
        }
    }

    /// <summary>
    /// Keys and content style values for the browse root extras; OnGetRoot uses value 3 for
    /// browsable items and 2 for playable items.
    /// </summary>
    public static class AndroidAutoConstants
    {
        #region Property

        public static string CONTENT_STYLE_SUPPORTED = "android.media.browse.CONTENT_STYLE_SUPPORTED";
        public static string CONTENT_STYLE_PLAYABLE_HINT = "android.media.browse.CONTENT_STYLE_PLAYABLE_HINT";
        public static string CONTENT_STYLE_BROWSABLE_HINT = "android.media.browse.CONTENT_STYLE_BROWSABLE_HINT";
        public static int CONTENT_STYLE_LIST_ITEM_HINT_VALUE = 1;
        public static int CONTENT_STYLE_GRID_ITEM_HINT_VALUE = 2;
        public static int CONTENT_STYLE_CATEGORY_LIST_ITEM_HINT_VALUE = 3;
        public static int CONTENT_STYLE_CATEGORY_GRID_ITEM_HINT_VALUE = 4;

        #endregion
    }
}
