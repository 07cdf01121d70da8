/*
 * Shows a blurred background for the tablet player. It is made from the current track's album
 * cover, or else the channel's cover, and a bundled default image is used when neither gives a
 * URI. When UpdateOnRedraw is set, SetTrack and SetChannel only store the request and invalidate,
 * and OnDraw then performs the update. Loading and blurring run asynchronously, and two guards
 * discard stale results: currentLoaderTask, compared under imageLock, guards downloads, and the
 * currentBgToken counter guards blurs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using FFImageLoading.Drawables;
using Stingray.UI.Android.API.Views;
using Stingray.UI.Android.API.Utils;
using Stingray.UI.Threading;
using Galaxie.Core.Data.Model;
using SylaTor.utilities;
using Stingray.UI.Core.API.Service;

namespace SylaTor.viewcomponents
{
    public class PlayerViewTabletBgImageLayout : CrossFadeImageLayout
    {
        private readonly BgConfig bgConfig = new BgConfig();
        private readonly object imageLock = new object();
        private readonly BitmapLoader loader = new BitmapLoader();

        private WellelorApplication application;
        private uint currentBgToken;
        private Channel currentChannel;
        private Task<SelfDisposingBitmapDrawable> currentLoaderTask;
        private ITrack currentTrack;
        private Bitmap defaultPlayerBg;
        private bool dirty;
        private bool disposed;


        public PlayerViewTabletBgImageLayout(Context context) : base(context)
        {
        }

        public PlayerViewTabletBgImageLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        /// <summary>
        /// Called from OnFinishInflate. A view built in code needs this call before its first
        /// update, because SetDefaultBg uses defaultPlayerBg and UpdateBackground uses application.
        /// </summary>
        public void Initialize()
        {
            application = (WellelorApplication) Context.ApplicationContext;
            defaultPlayerBg =
                BitmapFactory.DecodeResource(Resources, Resource.Drawable.playerbg_store);
            SetDefaultBg();
        }

        /// <summary>
        /// If a channel and a track are both pending at the next draw, UpdateNow uses the track and
        /// the channel is ignored.
        /// </summary>
        public void SetChannel(Channel channel)
        {
            if (bgConfig.UpdateOnRedraw)
            {
                currentChannel = channel;
                dirty = true;
                Invalidate();
            }
            else
            {
                UpdateNow(null, channel);
            }
        }

        public void SetTrack(ITrack track)
        {
            if (bgConfig.UpdateOnRedraw)
            {
                currentTrack = track;
                dirty = true;
                Invalidate();
            }
            else
            {
                UpdateNow(track, null);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                disposed = true;
            }

            base.Dispose(disposing);
        }

        protected override void OnDraw(Canvas canvas)
        {
            // Pending values are taken and cleared before the update, so each request is handled
            // on one draw only.
            if (dirty)
            {
                var trackToRender = currentTrack;
                var channelToRender = currentChannel;
                currentTrack = null;
                currentChannel = null;
                dirty = false;
                UpdateNow(trackToRender, channelToRender);
            }

            base.OnDraw(canvas);
        }

        protected override void OnFinishInflate()
        {
            base.OnFinishInflate();
            Initialize();
        }

        /// <summary>
        /// Passing null clears currentLoaderTask, so any download still in flight no longer updates
        /// the background.
        /// </summary>
        private async void Load(Uri uri)
        {
            Task<SelfDisposingBitmapDrawable> taskToHandle = null;

            lock (imageLock)
            {
                currentLoaderTask = null;
                if (uri != null)
                {
                    taskToHandle = loader.LoadURL(uri.AbsoluteUri);
                    currentLoaderTask = taskToHandle;
                }
            }

            if (taskToHandle != null)
            {
                try
                {
                    var bitmapDrawable = await taskToHandle;
                    lock (imageLock)
                    {
                        // Only the newest download may update the background, and an older one
                        // that finishes later is dropped. The bitmap is copied to an immutable
                        // ARGB_8888 bitmap before the loaded drawable is marked no longer
                        // displayed, so the blur works on the copy.
                        if (currentLoaderTask == taskToHandle)
                        {
                            UpdateBackground(bitmapDrawable.Bitmap?.Copy(Bitmap.Config.Argb8888, false));
                        }
                    }

                    bitmapDrawable.SetNoLongerDisplayed();
                }
                catch (Exception ex)
                {
                    // ignore, use default
                }
            }
        }

        private void SetDefaultBg()
        {
            SetCurrentImage(defaultPlayerBg, false);
        }

        /// <summary>
        /// Each call takes a new token. After the off-thread blur, the result is used only if the
        /// view is not disposed and no later call or UpdateNow has changed currentBgToken. A null
        /// blur result falls back to the default image.
        /// </summary>
        private async void UpdateBackground(Bitmap bitmap)
        {
            var uiThread = ServiceLocator.GetService<IUIThreadQueue>();
            if (disposed)
            {
                return;
            }

            var original = bitmap;
            if (original == null)
            {
                SetDefaultBg();
                return;
            }

            var bgToken = ++currentBgToken;

            // The RenderScript is fetched lazily from the application and then kept on bgConfig
            // for later blurs.
            if (BlurUtils.CanBlurWithRenderScript(bgConfig) && bgConfig.RenderScript == null)
            {
                bgConfig.RenderScript = application.GetRenderScript();
            }

            var blurred = await ThreadUtils.CreateSimpleTask(() => BlurUtils.BlurBitmap(bgConfig, original));
            if (disposed || bgToken != currentBgToken)
            {
                return;
            }

            if (blurred != null)
            {
                SetCurrentImage(blurred, blurred != original);
            }
            else
            {
                SetDefaultBg();
            }
        }

        private void UpdateNow(ITrack track, Channel channel)
        {
            if (track != null)
            {
                // UseSmallCache picks the small or the original cover size, here and in the
                // channel branch below.
                var size = bgConfig.UseSmallCache
                    ? Communication.Galaxie.DataOption.ALBUM_COVER_SMALL
                    : Communication.Galaxie.DataOption.ALBUM_COVER_ORIGINAL;

                var covers = track.Album.Covers;
                var uri = ViewUtils.GetAlbumCoverUri(covers, size);

                if (uri != null)
                {
                    Load(uri);
                }
                else
                {
                    Load(null);
                    // Raises the token so a blur still running for an earlier cover cannot replace
                    // the default image set next.
                    ++currentBgToken;
                    SetDefaultBg();
                }
            }
            else if (channel != null)
            {
                var size = bgConfig.UseSmallCache
                    ? Communication.Galaxie.DataOption.CHANNEL_COVER_SMALL
                    : Communication.Galaxie.DataOption.CHANNEL_COVER_ORIGINAL;

                var uri = ViewUtils.GetChannelCoverUri(channel, size);

                if (uri != null)
                {
                    Load(uri);
                }
                else
                {
                    SetDefaultBg();
                }
            }
            else
            {
                SetDefaultBg();
            }
        }
    }
}
