/*
 * Publishes the player's state to the Android MediaSession as a PlaybackState plus MediaMetadata,
 * which the system notification and Android Auto read. One shared MediaMetadata.Builder
 * accumulates keys across every call, so a key not set by a later view keeps its earlier value.
 * The Show methods and DismissNotification post their work to the UI thread queue and bail out
 * once disposed, while OnCurrentTrackUpdated runs on the caller's thread. Cover art loads
 * asynchronously: metadata is first published with a transparent placeholder, then republished
 * with the copied bitmap when the download finishes.
 */
using System;
using Android.Graphics;
using Android.Media;
using Android.Media.Session;
using SylaTor.MediaService;
using Galaxie.Core.Constant;
using Galaxie.Core.Data.Model;
using Galaxie.Core.PlayerHelper;
using Galaxie.Core.Service;
using Stingray.Audio.Android.Session;
using Stingray.UI.Logging;
using Stingray.UI.Threading;
using System.Linq;
using System.Threading.Tasks;
using Communication.Galaxie;
using FFImageLoading.Drawables;
using SylaTor.utilities;
using Galaxie.Core.Resources;
using Stingray.UI.Android.API.Utils;
using Stingray.UI.Utils;

namespace SylaTor.MediaSessionStingray
{
    /// <summary>
    /// Let Android access our Player model info. Android will create an auto notification with controller access.
    /// It's also let Android auto App Get access in our player info
    /// </summary>
    public class MediaSessionUpdater : IMediaSessionUpdater, IDisposable
    {
        /// <summary>
        /// Adding a handler already in the invocation list is ignored, so one handler is not raised
        /// twice per update. This event is raised only when a loaded cover image republishes the
        /// metadata.
        /// </summary>
        public event Action<MediaMetadata> OnMediaSessionMetadataUpdated
        {
            add
            {
                if (OnMediaSessionMetadataUpdatedDelegate.GetInvocationList().Contains(value) == false)
                {
                    OnMediaSessionMetadataUpdatedDelegate += value;
                }
            }
            remove => OnMediaSessionMetadataUpdatedDelegate -= value;
        }

        /// <summary>
        /// Same de-duplication as above; raised by SetMediaSessionData after each playback state
        /// and metadata are pushed.
        /// </summary>
        public event Action<PlaybackState, MediaMetadata> OnMediaSessionPlaybackStateChanged
        {
            add 
            {
                if (OnMediaSessionPlaybackStateChangedDelegate.GetInvocationList().Contains(value) == false)
                {
                    OnMediaSessionPlaybackStateChangedDelegate += value;
                }
            }
            remove => OnMediaSessionPlaybackStateChangedDelegate -= value;
        }

        /// <summary>
        /// Ids of the custom actions that SetPlayerButtons and AddSmartTunerButton add to the
        /// PlaybackState.
        /// </summary>
        public const string CUSTOM_ACTION_DISABLED_SMART_TUNE = "CUSTOM_ACTION_DISABLED_SMART_TUNE";
        public const string CUSTOM_ACTION_DISABLED_SKIP = "CUSTOM_ACTION_DISABLED_SKIP";
        public const string CUSTOM_ACTION_LIKE = "CUSTOM_ACTION_LIKE";
        public const string CUSTOM_ACTION_SMART_TUNE = "CUSTOM_ACTION_SMART_TUNE";
        public const string CUSTOM_ACTION_UNLIKE = "CUSTOM_ACTION_UNLIKE";
        /// <summary>
        /// Metadata key written as 1 for the channel and loading views and as 0 while a real track
        /// is shown.
        /// </summary>
        public const string EXTRA_METADATA_ADVERTISEMENT = "android.media.metadata.ADVERTISEMENT";

        /// <summary>
        /// Don't edit this variable
        /// It must be a copy when apply
        /// If modification throw an exception
        /// </summary>
        private readonly Bitmap noAlbumArt;
        private readonly IUIThreadQueue uiThreadQueue;
        /// <summary>
        /// DON'T EDIT THIS VARIABLE OUTSIDE UPDATE IMAGE
        /// </summary>
        private Bitmap localImage;
        /// <summary>
        /// True only during the synchronous part of an UpdateCoverUriAsync call, letting
        /// UpdateImage tell a cover that finished at once from one that arrived later.
        /// </summary>
        private bool callingUpdateCoverUriAsync;
        private bool isDisposed;
        private MediaMetadata.Builder metadataBuilder;
        /// <summary>
        /// The cover address currently wanted; UpdateCoverUri compares against it to skip
        /// reloading, and UpdateImage to drop results for an address no longer wanted.
        /// </summary>
        private Uri oldUri;
        /// <summary>
        /// Both backing events start with an empty handler so they can be invoked without a null
        /// check; Dispose resets them the same way, dropping every subscriber.
        /// </summary>
        private event Action<MediaMetadata> OnMediaSessionMetadataUpdatedDelegate = (e) => { };
        private event Action<PlaybackState, MediaMetadata> OnMediaSessionPlaybackStateChangedDelegate = (e, t) => { };
        /// <summary>
        /// Guards currentLoaderTask, which is written before a load starts and read again after it
        /// completes.
        /// </summary>
        private readonly object imageLock = new object();
        private readonly InstanceHolder instanceHolder = new InstanceHolder();
        private IAudioSessionAndroid audioSessionAndroid;
        /// <summary>
        /// The most recently started cover load; a finished load whose task is no longer this one
        /// is discarded.
        /// </summary>
        private Task<SelfDisposingBitmapDrawable> currentLoaderTask;
        private BitmapLoader loader = new BitmapLoader();

        public MediaSessionUpdater(IAudioSessionAndroid audioSessionAndroid, IUIThreadQueue uiThreadQueue)
        {
            metadataBuilder = new MediaMetadata.Builder();
            // Both dependencies are kept through instanceHolder, which is disposed in Dispose.
            this.audioSessionAndroid = instanceHolder.Hold(audioSessionAndroid);
            this.uiThreadQueue = instanceHolder.Hold(uiThreadQueue);
            // A 32x32 fully transparent bitmap serves as album art whenever no cover has loaded;
            // it is recycled only in Dispose.
            noAlbumArt = Bitmap.CreateBitmap(32, 32, Bitmap.Config.Argb8888);
            noAlbumArt.EraseColor((int)Color.Transparent);
        }

        /// <summary>
        /// Publishes a Stopped state at position -1 built from an empty GalaxieMediaInfo; the
        /// metadata is whatever the shared builder last held.
        /// </summary>
        public void DismissNotification()
        {
            uiThreadQueue.Post(() =>
            {
                if (isDisposed)
                {
                    return;
                }
                PlaybackState.Builder init = GetPlaybackStateBuilder(new GalaxieMediaInfo());
                init.SetState(PlaybackStateCode.Stopped, -1, 0);
                SetMediaSessionData(init.Build(), metadataBuilder.Build());
            });
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Chooses one of four views in priority order: no channel id gives Stopped; a channel
        /// cover gives Paused with the channel's art; a current track gives full track metadata and
        /// its position; otherwise a Connecting loading view.
        /// </summary>
        public void OnCurrentTrackUpdated(GalaxieMediaInfo mediaInfo)
        {
            PlaybackState.Builder playbackStateBuilder = GetPlaybackStateBuilder(mediaInfo);
            if (string.IsNullOrEmpty(mediaInfo.Channel?.Id))
            {
                // No metadata keys are set here, so the builder keeps the previous title and art
                // while the state turns Stopped.
                playbackStateBuilder.SetState(PlaybackStateCode.Stopped, -1, 0);
            }
            else if (mediaInfo.MustShowChannelCover)
            {
                // UpdateCoverUri runs before AlbumArt is read: on a new address it clears
                // localImage, so the placeholder is published until the download finishes, unless
                // the load completed synchronously and the new bitmap is already in place.
                UpdateCoverUri(ViewUtils.GetChannelCoverUri(mediaInfo.Channel, DataOption.ThumbnailColorScale));
                metadataBuilder.PutLong(EXTRA_METADATA_ADVERTISEMENT, 1L);
                metadataBuilder.PutString(MediaMetadata.MetadataKeyTitle, mediaInfo.Channel.Name);
                metadataBuilder.PutString(MediaMetadata.MetadataKeyAlbum, "");
                metadataBuilder.PutString(MediaMetadata.MetadataKeyAlbumArtist, "");
                metadataBuilder.PutString(MediaMetadata.MetadataKeyArtist, "");
                metadataBuilder.PutBitmap(MediaMetadata.MetadataKeyAlbumArt, AlbumArt);
                playbackStateBuilder.SetState(PlaybackStateCode.Paused, -1, 0);
            }
            else if (mediaInfo.CurrentTrack != null)
            {
                UpdateCoverUri(ViewUtils.GetAlbumCoverUri(mediaInfo.CurrentTrack.Album.Covers, DataOption.Medium));
                metadataBuilder.PutLong(EXTRA_METADATA_ADVERTISEMENT, 0L);
                metadataBuilder.PutString(MediaMetadata.MetadataKeyTitle, mediaInfo.CurrentTrack.Title);
                metadataBuilder.PutString(MediaMetadata.MetadataKeyAlbum, mediaInfo.CurrentTrack.Album.Title);
                metadataBuilder.PutString(MediaMetadata.MetadataKeyAlbumArtist, mediaInfo.CurrentTrack.ArtistDisplayWithNames);
                metadataBuilder.PutString(MediaMetadata.MetadataKeyArtist, mediaInfo.CurrentTrack.ArtistDisplayWithNames);
                metadataBuilder.PutBitmap(MediaMetadata.MetadataKeyAlbumArt, AlbumArt);
                // Duration and position are sent in milliseconds, e.g. a 3:30 track gives 210000
                // and a CurrentTime of 1:30 gives position 90000 at speed 1.0.
                metadataBuilder.PutLong(MediaMetadata.MetadataKeyDuration, (long)mediaInfo.TrackDuration.TotalMilliseconds);
                // MustShowChannelCover is already false in this branch, so the state is Buffering
                // while the loader shows and Playing otherwise.
                playbackStateBuilder.SetState(ConvertPlaybackState(mediaInfo.MustShowChannelCover, mediaInfo.MustShowChannelLoader), (long)mediaInfo.CurrentTime.TotalMilliseconds, 1.0f);
            }
            else
            {
                UpdateCoverUri(ViewUtils.GetChannelCoverUri(mediaInfo.Channel, DataOption.ThumbnailColorScale));
                // The duration key from an earlier track is not overwritten in this view and stays
                // in the builder.
                metadataBuilder.PutLong(EXTRA_METADATA_ADVERTISEMENT, 1L);
                metadataBuilder.PutString(MediaMetadata.MetadataKeyTitle, mediaInfo.Channel?.Name ?? "");
                metadataBuilder.PutString(MediaMetadata.MetadataKeyAlbum, "");
                metadataBuilder.PutString(MediaMetadata.MetadataKeyAlbumArtist, Strings.LoadingLabel);
                metadataBuilder.PutString(MediaMetadata.MetadataKeyArtist, "");
                metadataBuilder.PutBitmap(MediaMetadata.MetadataKeyAlbumArt, AlbumArt);
                playbackStateBuilder.SetState(PlaybackStateCode.Connecting, -1, 0);
            }
            SetMediaSessionData(playbackStateBuilder.Build(), metadataBuilder.Build());
        }

        /// <summary>
        /// Shows a channel as paused with only the Play action and no custom buttons; the work runs
        /// later on the UI thread and is skipped if disposed by then.
        /// </summary>
        public void ShowChannel(Channel channel)
        {
            uiThreadQueue.Post(() =>
            {
                if (isDisposed)
                {
                    return;
                }
                Logs.Debug(() => "ShowChannel " + channel.Name);
                UpdateCoverUri(ViewUtils.GetChannelCoverUri(channel, DataOption.ThumbnailColorScale));
                PlaybackState.Builder playbackStateBuilder = new PlaybackState.Builder();
                playbackStateBuilder.SetActions(PlaybackState.ActionPlay);
                metadataBuilder.PutString(MediaMetadata.MetadataKeyTitle, channel.Name);
                metadataBuilder.PutString(MediaMetadata.MetadataKeyAlbum, "");
                metadataBuilder.PutString(MediaMetadata.MetadataKeyAlbumArtist, "");
                metadataBuilder.PutString(MediaMetadata.MetadataKeyArtist, "");
                metadataBuilder.PutBitmap(MediaMetadata.MetadataKeyAlbumArt, AlbumArt);
                playbackStateBuilder.SetState(PlaybackStateCode.Paused, -1, 0);
                SetMediaSessionData(playbackStateBuilder.Build(), metadataBuilder.Build());
            });
        }

        /// <summary>
        /// Only the album-artist key is replaced with the message, so the title and art of the
        /// previous view stay. No actions are set, and the state is Error at position 0.
        /// </summary>
        public void ShowCriticalError(string errorMessage)
        {
            uiThreadQueue.Post(() =>
            {
                if (isDisposed)
                {
                    return;
                }
                Logs.Warning(() => "ShowCriticalError " + errorMessage);
                metadataBuilder.PutString(MediaMetadata.MetadataKeyAlbumArtist, errorMessage);
                PlaybackState.Builder playbackStateBuilder = new PlaybackState.Builder();
                playbackStateBuilder.SetErrorMessage(errorMessage);
                playbackStateBuilder.SetState(PlaybackStateCode.Error, 0, 0);
                SetMediaSessionData(playbackStateBuilder.Build(), metadataBuilder.Build());
            });
        }

        /// <summary>
        /// No album art is put here, so the last bitmap in the builder stays shown beside the
        /// empty-player texts.
        /// </summary>
        public void ShowEmptyPlayer()
        {
            uiThreadQueue.Post(() =>
            {
                if (isDisposed)
                {
                    return;
                }
                Logs.Debug("ShowEmptyPlayer");
                PlaybackState.Builder playbackStateBuilder = new PlaybackState.Builder();
                playbackStateBuilder.SetActions(PlaybackState.ActionPlay);
                metadataBuilder.PutString(MediaMetadata.MetadataKeyTitle, Strings.AndroidAutoEmptyPlayerTitle);
                metadataBuilder.PutString(MediaMetadata.MetadataKeyAlbum, "");
                metadataBuilder.PutString(MediaMetadata.MetadataKeyAlbumArtist, Strings.AndroidAutoEmptyPlayerMessage);
                metadataBuilder.PutString(MediaMetadata.MetadataKeyArtist, "");
                playbackStateBuilder.SetState(PlaybackStateCode.Paused, -1, 0);
                SetMediaSessionData(playbackStateBuilder.Build(), metadataBuilder.Build());
            });
        }

        /// <summary>
        /// The title and message go into the title and album-artist keys; the state is Paused with
        /// only the Play action, and the art stays as previously set.
        /// </summary>
        public void ShowError(string title, string message)
        {
            uiThreadQueue.Post(() =>
            {
                if (isDisposed)
                {
                    return;
                }
                Logs.Warning(() => "ShowError" + title);
                PlaybackState.Builder playbackStateBuilder = new PlaybackState.Builder();
                playbackStateBuilder.SetActions(PlaybackState.ActionPlay);
                metadataBuilder.PutString(MediaMetadata.MetadataKeyTitle, title);
                metadataBuilder.PutString(MediaMetadata.MetadataKeyAlbum, "");
                metadataBuilder.PutString(MediaMetadata.MetadataKeyAlbumArtist, message);
                metadataBuilder.PutString(MediaMetadata.MetadataKeyArtist, "");
                playbackStateBuilder.SetState(PlaybackStateCode.Paused, -1, 0);
                SetMediaSessionData(playbackStateBuilder.Build(), metadataBuilder.Build());
            });
        }

        /// <summary>
        /// Only an explicit Dispose does work; isDisposed is set first so UI-thread posts already
        /// queued return early instead of touching released objects.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                isDisposed = true;
                metadataBuilder?.Dispose();
                metadataBuilder = null;
                localImage?.Dispose();
                localImage = null;
                if (noAlbumArt != null)
                {
                    noAlbumArt.Recycle();
                    noAlbumArt.Dispose();
                }
                instanceHolder.Dispose();
                // With the audio session gone, SetMediaSessionData becomes a no-op.
                audioSessionAndroid = null;
                oldUri = null;
                // Cancels pending cover downloads; a load that still completes is ignored because
                // isDisposed is now true.
                loader.Cancel();
                OnMediaSessionMetadataUpdatedDelegate = (e) => { };
                OnMediaSessionPlaybackStateChangedDelegate = (e, t) => { };
            }
        }

        /// <summary>
        /// The loaded cover when one is present, otherwise the transparent placeholder.
        /// </summary>
        private Bitmap AlbumArt => localImage ?? noAlbumArt;

        /// <summary>
        /// Fills a custom-action slot with a blank drawable so the buttons added after it keep the
        /// same positions.
        /// </summary>
        private void AddEmptyButton(PlaybackState.Builder playbackStateBuilder)
        {
            playbackStateBuilder.AddCustomAction("EmptyButton", "EmptyButton", Resource.Drawable.empty_button);
        }

        /// <summary>
        /// Needs both a visible state and a known position: Active or Disable picks the id and
        /// name, positions 0 to 4 pick Smartuner1 to Smartuner5, and any other case, e.g. position
        /// 5 or Hidden, falls back to an empty button.
        /// </summary>
        private void AddSmartTunerButton(PlaybackState.Builder playbackStateBuilder, ButtonState canSmartTune, int currentSmartTunerPosition)
        {
            string id = "";
            string name = "";
            int iconResource = 0;
            switch (canSmartTune)
            {
                case ButtonState.Active:
                    id = CUSTOM_ACTION_SMART_TUNE;
                    name = "SmartTune";
                    break;
                case ButtonState.Disable:
                    id = CUSTOM_ACTION_DISABLED_SMART_TUNE;
                    name = "DisabledSmartTune";
                    break;
                case ButtonState.Hidden:
                default:
                    break;
            }
            switch (currentSmartTunerPosition)
            {
                case 0:
                    iconResource = Resource.Drawable.Smartuner1;
                    break;
                case 1:
                    iconResource = Resource.Drawable.Smartuner2;
                    break;
                case 2:
                    iconResource = Resource.Drawable.Smartuner3;
                    break;
                case 3:
                    iconResource = Resource.Drawable.Smartuner4;
                    break;
                case 4:
                    iconResource = Resource.Drawable.Smartuner5;
                    break;
            }
            if (id != "" && name != "" && iconResource != 0)
            {
                playbackStateBuilder.AddCustomAction(id, name, iconResource);
            } else
            {
                AddEmptyButton(playbackStateBuilder);
            }
        }

        /// <summary>
        /// Cover takes precedence over loader: both true gives Stopped, loader alone gives
        /// Buffering, neither gives Playing.
        /// </summary>
        private PlaybackStateCode ConvertPlaybackState(bool mustShowChannelCover, bool mustShowChannelLoader)
        {
            if (mustShowChannelCover)
            {
                return PlaybackStateCode.Stopped;
            }
            else if (mustShowChannelLoader)
            {
                return PlaybackStateCode.Buffering;
            }
            else
            {
                return PlaybackStateCode.Playing;
            }
        }

        private PlaybackState.Builder GetPlaybackStateBuilder(GalaxieMediaInfo mediaInfo)
        {
            // Play, pause and stop are always offered; skip-to-next is added only when skipping is
            // active, skips remain, and no cover or loader is shown.
            long allowedAction = PlaybackState.ActionPlayPause
                              | PlaybackState.ActionPlay
                              | PlaybackState.ActionPause
                              | PlaybackState.ActionStop;

            if (mediaInfo.CanSkip == ButtonState.Active
                    && (mediaInfo.NbrAvailableSkip > 0 || mediaInfo.NbrAvailableSkip == -1)
                    && mediaInfo.MustShowChannelCover == false && mediaInfo.MustShowChannelLoader == false)
            {
                // Example: NbrAvailableSkip 3 or -1 passes the check, while 0 or -2 does not.
                allowedAction |= PlaybackState.ActionSkipToNext;
            }
            PlaybackState.Builder playbackStateBuilder = new PlaybackState.Builder();
            playbackStateBuilder.SetActions(allowedAction);
            // Custom buttons are added after SetActions, on the same builder that the caller then
            // completes with SetState.
            SetPlayerButtons(playbackStateBuilder, mediaInfo);
            return playbackStateBuilder;
        }

        /// <summary>
        /// Does nothing, and raises no event, when there is no audio session or it has no
        /// MediaSession. Metadata is set before the playback state, then listeners receive both.
        /// </summary>
        private void SetMediaSessionData(PlaybackState playbackState, MediaMetadata metadata)
        {
            MediaSession mediaSession = audioSessionAndroid?.MediaSession;
            if (mediaSession == null)
            {
                return;
            }
            mediaSession.SetMetadata(metadata);
            mediaSession.SetPlaybackState(playbackState);
            OnMediaSessionPlaybackStateChangedDelegate(playbackState, metadata);
        }

        /// <summary>
        /// A PublicityBanner channel gets no custom actions; an untuned player gets four blank
        /// slots; otherwise the like, skip and smart-tune slots are added in that order, with
        /// blanks standing in for hidden buttons.
        /// </summary>
        private void SetPlayerButtons(PlaybackState.Builder playbackStateBuilder, GalaxieMediaInfo mediaInfo)
        {
            if (mediaInfo.Channel?.ChannelType == Communication.Galaxie.ChannelType.PublicityBanner)
                return;

            if (mediaInfo.TunedState != TunedState.Tuned)
            {
                AddEmptyButton(playbackStateBuilder);
                AddEmptyButton(playbackStateBuilder);
                AddEmptyButton(playbackStateBuilder);
                AddEmptyButton(playbackStateBuilder);
                return;
            }
            // Add Like or Unlike button
            switch (mediaInfo.TrackLikeStatus)
            {
                case RemoteLikeButtonState.Liked:
                    playbackStateBuilder.AddCustomAction(CUSTOM_ACTION_LIKE, "Like", Resource.Drawable.like_off);
                    break;
                case RemoteLikeButtonState.Unliked:
                    playbackStateBuilder.AddCustomAction(CUSTOM_ACTION_UNLIKE, "Unlike", Resource.Drawable.Dislike);
                    break;
                case RemoteLikeButtonState.Hidden:
                default:
                    AddEmptyButton(playbackStateBuilder);
                    break;
            }
            // Add Action button
            switch (mediaInfo.CanSkip)
            {
                case ButtonState.Active:
                    // An active skip adds no custom action here; it is offered through the
                    // standard skip-to-next action from GetPlaybackStateBuilder.
                    break;
                case ButtonState.Disable:
                    // The disabled-skip button appears only once no skips remain and a track is
                    // shown; Disable with skips still remaining adds nothing, not even a blank.
                    if (mediaInfo.NbrAvailableSkip <= 0)
                    {
                        if (mediaInfo.MustShowChannelCover == false && mediaInfo.MustShowChannelLoader == false)
                        {
                            playbackStateBuilder.AddCustomAction(CUSTOM_ACTION_DISABLED_SKIP, "Skip", Resource.Drawable.AndroidSkip);
                        }
                    }
                    break;
                case ButtonState.Hidden:
                default:
                    AddEmptyButton(playbackStateBuilder);
                    break;
            }
            // Add Smart Tune button
            switch (mediaInfo.CanSmartTune)
            {
                case ButtonState.Active:
                case ButtonState.Disable:
                    AddSmartTunerButton(playbackStateBuilder, mediaInfo.CanSmartTune, mediaInfo.CurrentSmartTunerPosition);
                    break;
                case ButtonState.Hidden:
                default:
                    AddEmptyButton(playbackStateBuilder);
                    break;
            }
        }

        /// <summary>
        /// System.Uri equality compares addresses, so asking for the same cover again keeps its
        /// loaded image. A changed address clears localImage first, and a null address starts no
        /// load, leaving the placeholder.
        /// </summary>
        private void UpdateCoverUri(Uri newCoverUri)
        {
            if (oldUri == newCoverUri)
                return;
            oldUri = newCoverUri;
            localImage = null;
            if (newCoverUri != null)
            {
                // If the load completes at once, UpdateImage stores the bitmap without publishing,
                // because the caller is about to put AlbumArt into the builder and publish it
                // itself.
                callingUpdateCoverUriAsync = true;
                UpdateCoverUriAsync(newCoverUri);
                callingUpdateCoverUriAsync = false;
            }
        }

        /// <summary>
        /// The caller does not wait for this async void method, and every exception, including a
        /// failed download, is swallowed below, leaving the placeholder art.
        /// </summary>
        private async void UpdateCoverUriAsync(Uri coverUri)
        {
            Task<SelfDisposingBitmapDrawable> task = null;
            lock (imageLock)
            {
                // Replacing the current task under the lock means only the latest request can
                // later pass the ReferenceEquals check.
                currentLoaderTask = null;
                if (coverUri != null)
                {
                    task = loader.LoadURL(coverUri.AbsoluteUri);
                    currentLoaderTask = task;
                }
            }
            if (task != null)
            {
                try
                {
                    SelfDisposingBitmapDrawable bitmapDrawable = await task;
                    lock (imageLock)
                    {
                        // Drops loads superseded by a newer cover or finished after disposal, so a
                        // slow older download cannot overwrite a newer cover.
                        if (isDisposed == false && ReferenceEquals(currentLoaderTask, task))
                        {
                            UpdateImage(bitmapDrawable.Bitmap, coverUri);
                        }
                    }
                    // The bitmap was copied in UpdateImage, so the loader's drawable can be
                    // released right after.
                    bitmapDrawable.SetNoLongerDisplayed();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Runs under imageLock from UpdateCoverUriAsync. It checks again that the cover is still
        /// the wanted address, keeps its own copy of the bitmap, republishes the metadata unless
        /// called synchronously from UpdateCoverUri, and then frees the replaced image.
        /// </summary>
        private void UpdateImage(Bitmap aImage, Uri coverUri)
        {
            if (isDisposed)
            {
                return;
            }
            if (aImage != null && oldUri == coverUri)
            {
                Bitmap oldImage = localImage;

                try
                {
                    // A copy is kept because the loader's drawable is released once this returns;
                    // if copying or publishing throws, localImage is reset and the placeholder is
                    // used.
                    localImage = aImage.Copy(aImage.GetConfig(), false);
                    if (callingUpdateCoverUriAsync == false)
                    {
                        metadataBuilder.PutBitmap(MediaMetadata.MetadataKeyAlbumArt, AlbumArt);

                        MediaSession mediaSession = audioSessionAndroid?.MediaSession;
                        if (mediaSession != null)
                        {
                            MediaMetadata metadata = metadataBuilder.Build();
                            mediaSession.SetMetadata(metadata);
                            OnMediaSessionMetadataUpdatedDelegate(metadata);
                        }
                    }
                }
                catch (Exception)
                {
                    localImage = null;
                }

                // The replaced image is freed after the swap, whether or not the copy succeeded.
                if (oldImage != null)
                {
                    oldImage.Recycle();
                    oldImage.Dispose();
                }
            }
        }
    }
}
