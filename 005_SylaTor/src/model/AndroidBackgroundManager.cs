/*
 * Drives the app's full-screen backdrop, which is one of three kinds: a fixed drawable chosen from
 * a Background value, an image loaded from a URL and optionally blurred, or a looping intro video
 * placed in the main layer's background container. Static drawables and URL images both end in
 * TransitionToBackground, which cross-fades from the last drawable shown into BackgroundImageView.
 * The shared bgToken counter is raised by each static switch that has a drawable and by each URL
 * request. An async URL load that finishes after a newer request therefore drops its result. The
 * video is hidden and paused whenever another background is set, and it pauses or resumes with the
 * app's background state.
 */
using System;
using Android.App;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Widget;
using Stingray.UI.Android.API.Utils;
using Stingray.UI.Property.Interface;
using ILayerService = Stingray.UI.Widget.ILayerService;
using IAppBackgroundManager = Stingray.UI.Utils.IAppBackgroundManager;
using Stingray.UI.Core.API.Utils;
using Stingray.Video.Core;
using FFImageLoading.Drawables;
using Stingray.UI.Threading;
using Communication.Galaxie;
using SylaTor.utilities;
using Galaxie.Core.Page;
using Galaxie.Core.Setup;

namespace SylaTor.model
{
    public class AndroidBackgroundManager : IBackgroundManager, IDisposable
    {
        private readonly BitmapLoader loader = new BitmapLoader();
        private readonly Stingray.UI.Android.API.Service.IActivityService activityService;
        private readonly IAppBackgroundManager appBackgroundManager;
        private readonly ILayerService layerService;
        private readonly IUIThreadQueue uiThread;
        private readonly BgConfig bgConfig = new BgConfig();
        /// <summary>
        /// Generation counter for background requests. SetBackgroundUrl captures the incremented
        /// value and compares it after each await, so a load started as request 3 is dropped once
        /// SetBackground or another URL request has moved the counter to 4.
        /// </summary>
        private int bgToken;
        /// <summary>
        /// Last requested static background, which SetBackground uses to ignore repeats.
        /// SetBackgroundUrl resets it to None, so re-selecting the earlier static background after
        /// a URL image is not skipped.
        /// </summary>
        private Background currentBackground = Background.None;
        /// <summary>
        /// Drawable currently shown and the start point of the next cross-fade. It is null until
        /// the first transition, which sets the image without fading.
        /// </summary>
        private Drawable previousBackground;
        /// <summary>
        /// A null videoElement is what the video methods test to tell whether an element and player
        /// have been created.
        /// </summary>
        private VideoElement videoElement;
        private VideoPlayer videoPlayer;

        public AndroidBackgroundManager(Stingray.UI.Android.API.Service.IActivityService activityService,
            ILayerService layerService, IUIThreadQueue uiThread, IAppBackgroundManager appBackgroundManager)
        {
            this.activityService = activityService ?? throw new ArgumentNullException(nameof(activityService));
            this.layerService = layerService ?? throw new ArgumentNullException(nameof(layerService));
            this.uiThread = uiThread ?? throw new ArgumentNullException(nameof(uiThread));
            this.appBackgroundManager = appBackgroundManager ?? throw new ArgumentNullException(nameof(appBackgroundManager));
        }

        private Activity Activity => activityService.Activity;
        public ImageView BackgroundImageView { get; set; }

        /// <summary>
        /// Starts the intro video, creating the element and player on first use and afterwards only
        /// unhiding and resuming them.
        /// </summary>
        public virtual void PlayBackgroundVideo()
        {
            // Runs before the video is shown because SetBackground calls PauseBackgroundVideo,
            // which sets the element to Gone; done later, it would hide the video again. It also
            // places the matching static drawable behind the video.
            if (currentBackground != Background.BackgroundVideo)
            {
                SetBackground(Background.BackgroundVideo);
            }

            if (videoElement == null)
            {
                // Subscribed only when an element is created and removed again in
                // StopBackgroundVideo, so each created element has one handler.
                appBackgroundManager.IsInBackgroundChanged += IsInBackgroundChanged;
                videoElement = new VideoElement()
                {
                    WidthMode = SizeMode.MatchParent,
                    HeightMode = SizeMode.MatchParent,
                    UseDefaultControls = false,
                    VideoContentMode = VideoContentMode.ScaleAspectFill
                };

                videoPlayer = new VideoPlayer(uiThread) {AllowExternalPlayback = false};

                // The handler seeks back to the start whenever the player's state reaches
                // ReachedEnd.
                videoPlayer.PropertyChanged += VideoPlayerOnPropertyChanged;

                videoElement.SetPlayer(videoPlayer);

                ((GalaxieMainLayerLayout)layerService.MainLayerLayout).BackgroundContainer.AddChild(videoElement);
                // The asset depends on the app brand: radio_maria plays "intro", and any other
                // brand plays "business_intro", both as mp4.
                videoPlayer.PlayLocalAsset(AppInformation.Brand == AppBrand.radio_maria ? "intro" : "business_intro",
                    "mp4");
            }
            else
            {
                videoElement.Visibility = Visibility.Visible;
                videoPlayer.Play();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Hides and pauses without releasing anything, so the element stays in the container and
        /// PlayBackgroundVideo can resume it. Setting Visibility to Gone also keeps
        /// IsInBackgroundChanged from resuming it.
        /// </summary>
        public void PauseBackgroundVideo()
        {
            if (videoElement != null)
            {
                videoPlayer.Pause();
                videoElement.Visibility = Visibility.Gone;
            }
        }

        /// <summary>
        /// Releases the video, clears the view reference and cancels the loader the same way
        /// Dispose does, without calling GC.SuppressFinalize.
        /// </summary>
        public void Reset()
        {
            Dispose(true);
        }

        public void SetBackground(Background background)
        {
            // Repeat requests return here without pausing the video or touching the image.
            if (currentBackground == background)
            {
                return;
            }

            PauseBackgroundVideo();

            // Recorded even when no drawable follows. For None, or for a value not in
            // GetDrawable's switch, the image view keeps what it shows and bgToken is not raised,
            // so a pending URL load can still land.
            currentBackground = background;
            var drawable = GetDrawable(background);
            if (drawable == null)
            {
                return;
            }

            bgToken++; // Cancel any URL loading

            TransitionToBackground(drawable);
        }

        /// <summary>
        /// Delegates to the callback overload with no callback.
        /// </summary>
        public void SetBackgroundUrl(Uri url, bool blurred = false)
        {
            PauseBackgroundVideo();
            SetBackgroundUrl(url, null, blurred);
        }

        /// <summary>
        /// Returns before the image arrives. onBackgroundLoaded, when given, runs right before the
        /// cross-fade and only if this request is still the newest.
        /// </summary>
        public async void SetBackgroundUrl(Uri url, Action onBackgroundLoaded, bool blurred = false)
        {
            PauseBackgroundVideo();
            currentBackground = Background.None;

            // Captures this request's generation. Any later SetBackground with a drawable, or a
            // later URL call, increments bgToken, and the checks below then return.
            var currentToken = ++bgToken;
            SelfDisposingBitmapDrawable drawable = null;
            try
            {
                // A throwing load leaves drawable null, so nothing below runs and the current
                // background stays.
                drawable = await loader.LoadURL(url.AbsoluteUri);
            }
            catch (Exception e)
            {
                // Just leave it blank.
            }

            if (drawable != null)
            {
                // First staleness check, made after the download finishes.
                if (currentToken != bgToken)
                {
                    return;
                }

                if (blurred)
                {
                    var bitmap = drawable.Bitmap;
                    var currentDrawable = drawable;

                    // The blur runs off the UI thread. The shared bgConfig gets alpha 0.35 and
                    // saturation 1 before each blur, and the unblurred drawable is marked no
                    // longer displayed once its bitmap has been blurred into a new one.
                    drawable = await ThreadUtils.CreateSimpleTask(() =>
                    {
                        bgConfig.Alpha = (0.35f);
                        bgConfig.Saturation = (1f);

                        var blur = BlurUtils.BlurBitmap(bgConfig, bitmap);
                        var blurredDrawable =
                            new SelfDisposingBitmapDrawable(Resources.System, blur);
                        currentDrawable.SetNoLongerDisplayed();
                        currentDrawable = null;
                        return blurredDrawable;
                    });
                    // Second staleness check, because the blur also awaits and a newer request may
                    // have arrived in the meantime.
                    if (currentToken != bgToken)
                    {
                        return;
                    }
                }

                onBackgroundLoaded?.Invoke();
                TransitionToBackground(drawable);
            }
        }

        /// <summary>
        /// Tears the video down fully: it unsubscribes from the app-background event, removes the
        /// element from the container, then pauses and disposes the player and element. Clearing
        /// videoElement makes the next PlayBackgroundVideo build a new pair.
        /// </summary>
        public void StopBackgroundVideo()
        {
            if (videoElement != null)
            {
                if (appBackgroundManager != null)
                {
                    appBackgroundManager.IsInBackgroundChanged -= IsInBackgroundChanged;
                }

                ((GalaxieMainLayerLayout) layerService.MainLayerLayout)?.BackgroundContainer.RemoveChild(videoElement);
                videoPlayer?.Pause();
                videoPlayer?.Dispose();
                videoElement?.Dispose();
                videoElement = null;
            }
        }

        /// <summary>
        /// Shared by Dispose and Reset. Besides stopping the video it drops the image view
        /// reference and calls Cancel on the URL loader.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                StopBackgroundVideo();
                BackgroundImageView = null;
                videoElement = null;
                videoPlayer = null;
                loader.Cancel();
            }
        }

        /// <summary>
        /// Maps each static Background value to a drawable resource loaded through the current
        /// Activity. None and any unlisted value give null, which SetBackground treats as nothing
        /// to show.
        /// </summary>
        private Drawable GetDrawable(Background background)
        {
            switch (background)
            {
                case Background.None:
                    return null;
                case Background.Background1:
                    return AndroidX.Core.Content.ContextCompat.GetDrawable(Activity, Resource.Drawable.bgf_upperhalf_gradient);
                case Background.Background2:
                    return AndroidX.Core.Content.ContextCompat.GetDrawable(Activity, Resource.Drawable.bgf_lowerhalf_gradient);
                case Background.Background4:
                    return AndroidX.Core.Content.ContextCompat.GetDrawable(Activity, Resource.Drawable.bg_search_history);
                case Background.BackgroundVideo:
                    return AndroidX.Core.Content.ContextCompat.GetDrawable(Activity, Resource.Drawable.playerbg_slideshow);
                case Background.SettingsBackground:
                    return AndroidX.Core.Content.ContextCompat.GetDrawable(Activity, Resource.Drawable.bg_settings);
                case Background.PrivacySettingsBackground:
                    return AndroidX.Core.Content.ContextCompat.GetDrawable(Activity, Resource.Drawable.bg_privacysettings);
                case Background.FavouriteContentBackground:
                    return AndroidX.Core.Content.ContextCompat.GetDrawable(Activity, Resource.Drawable.favoritesbackground);
                case Background.QuicksearchBackground:
                    return AndroidX.Core.Content.ContextCompat.GetDrawable(Activity, Resource.Drawable.bg_quicksearch);
                case Background.FavouriteChannelsBackground:
                    return AndroidX.Core.Content.ContextCompat.GetDrawable(Activity, Resource.Drawable.favoritechannelsbackground);
                case Background.NotificationsBackground:
                    return AndroidX.Core.Content.ContextCompat.GetDrawable(Activity, Resource.Drawable.notifications_background);
                case Background.NewsBackground:
                    return AndroidX.Core.Content.ContextCompat.GetDrawable(Activity, Resource.Drawable.news_background);
                case Background.ShareBackground:
                    return AndroidX.Core.Content.ContextCompat.GetDrawable(Activity, Resource.Drawable.music_shareplaylist_bg_sharebackground);
                case Background.VelletroLaunchImage:
                    return AndroidX.Core.Content.ContextCompat.GetDrawable(Activity, Resource.Drawable.playerbg_store);
                case Background.LiveFavouriteBackground:
                    return AndroidX.Core.Content.ContextCompat.GetDrawable(Activity, Resource.Drawable.bg_livefavourites);
                case Background.CallezoChannelBackground:
                    return AndroidX.Core.Content.ContextCompat.GetDrawable(Activity, Resource.Drawable.playerbg_slideshow_callezo);
                default:
                    return null;
            }
        }

        /// <summary>
        /// e is true when the app goes to the background, and the video then pauses. On return the
        /// video resumes only if it is still Visible, so a video hidden by PauseBackgroundVideo
        /// stays paused.
        /// </summary>
        private void IsInBackgroundChanged(object sender, bool e)
        {
            if (videoElement != null)
            {
                if (e)
                {
                    videoPlayer.Pause();
                }
                else if (videoElement.Visibility == Visibility.Visible)
                {
                    videoPlayer.Play();
                }
            }
        }

        /// <summary>
        /// Cross-fades from the previous drawable to the new one over the shared transition
        /// duration. On the first call there is nothing to fade from, so the drawable is set
        /// directly. Passing the drawable already shown leaves the screen unchanged.
        /// </summary>
        private void TransitionToBackground(Drawable background)
        {
            if (previousBackground != null)
            {
                if (background != previousBackground)
                {
                    var transitDrawable =
                        new TransitionDrawable(new Drawable[] {previousBackground, background});
                    BackgroundImageView?.SetImageDrawable(transitDrawable);
                    BackgroundImageView?.SetScaleType(ImageView.ScaleType.CenterCrop);
                    transitDrawable.CrossFadeEnabled = true;
                    transitDrawable.StartTransition(Stingray.UI.Animation.AnimationSettings.TransitionDurationMS);
                }
            }
            else
            {
                BackgroundImageView?.SetScaleType(ImageView.ScaleType.CenterCrop);
                BackgroundImageView?.SetImageDrawable(background);
            }

            // Recorded even when BackgroundImageView is null, so the next transition starts from
            // this drawable.
            previousBackground = background;
        }

        private void VideoPlayerOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "State" && videoPlayer.State == PlayerState.ReachedEnd)
            {
                videoPlayer.SeekTo(0);
            }
        }
    }
}
