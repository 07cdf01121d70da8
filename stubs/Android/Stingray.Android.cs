// Stands in for the maker's Android-side libraries: Stingray.UI.Android.API (application base, application
// context, activity service and monitor, permissions, bitmap loading and blurring, dp conversions, native
// layouts, component factory, factory setup), Stingray.UI.Android.Service (media notification),
// Stingray.Audio.Android (audio session, a player that plays by the clock), Stingray.Chromecast.Android
// (a Cast context that casts to the receivers in reach, CastReceiver.cs) and Stingray.Payment.Android (Play billing: unpaid unless a test
// says otherwise). Their factory setups register these in the app's container.
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using PropertyChangedEventArgs = System.ComponentModel.PropertyChangedEventArgs;
using PropertyChangedEventHandler = System.ComponentModel.PropertyChangedEventHandler;
using INotifyPropertyChanged = System.ComponentModel.INotifyPropertyChanged;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Stingray.UI.Core.API.Service;
using Stingray.UI.Core.API.Utils.Time;
using Stingray.UI.Threading;

namespace Stingray.UI.Android.API
{
    /// <summary>The application context the maker's components are built with: the running application.</summary>
    public class AndroidApplicationContext : ContextWrapper
    {
        public AndroidApplicationContext(global::Android.App.Application application) : base(application)
        {
            Application = application ?? throw new ArgumentNullException(nameof(application));
        }

        public global::Android.App.Application Application { get; }
    }

    /// <summary>The native layout of the player's foreground window.</summary>
    public class PlayerLayout : global::Android.Widget.FrameLayout
    {
        public PlayerLayout(Context context) : base(context) { }
    }

    public static class ActivityExtensions
    {
        /// <summary>Tints the over-scroll edge and glow drawables with the colour resource, where the platform has them.</summary>
        public static void BrandGlowEffect<T>(this T activity, int colorResId) where T : Activity
        {
            var color = new global::Android.Graphics.Color(activity.Resources.GetColor(colorResId, null));
            foreach (var name in new[] { "overscroll_edge", "overscroll_glow" })
            {
                int id = activity.Resources.GetIdentifier(name, "drawable", "android");
                if (id != 0)
                    activity.Resources.GetDrawable(id, null).SetColorFilter(color, PorterDuff.Mode.SrcIn);
            }
        }
    }
}

namespace Stingray.UI.Android.API.Service
{
    /// <summary>The activity now on screen.</summary>
    public interface IActivityService
    {
        Activity Activity { get; set; }
    }

    public class ActivityService : IActivityService
    {
        public Activity Activity { get; set; }
    }
}

namespace Stingray.UI.Android.API.Monitor
{
    /// <summary>Whether the app is in the background (no activity of it on screen).</summary>
    public interface IActivityMonitor : INotifyPropertyChanged
    {
        bool ApplicationInBackground { get; }
    }

    public class ActivityMonitor : IActivityMonitor
    {
        private bool applicationInBackground;

        public event PropertyChangedEventHandler PropertyChanged;

        public bool ApplicationInBackground
        {
            get => applicationInBackground;
            set
            {
                if (applicationInBackground == value)
                    return;
                applicationInBackground = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ApplicationInBackground)));
            }
        }
    }
}

namespace Stingray.UI.Android.API.Permission
{
    public delegate bool OnViewActivityResult(int requestCode, int resultCode, Intent data);

    public delegate bool OnViewRequestPermissionsResult(int requestCode, string[] permissions, global::Android.Content.PM.Permission[] grantResults);

    /// <summary>An activity that passes permission answers to registered handlers.</summary>
    public interface IRegisterPermissionResponse
    {
        void RegisterOnPermissionsResultAction(OnViewRequestPermissionsResult action);
        void UnregisterOnPermissionsResultAction(OnViewRequestPermissionsResult action);
    }

    /// <summary>An activity that passes activity results to registered handlers.</summary>
    public interface IRegisterActivityResult
    {
        void RegisterOnActivityResultAction(OnViewActivityResult action);
        void UnregisterOnActivityResultAction(OnViewActivityResult action);
    }

    /// <summary>
    /// Asks the user for a runtime permission through the current activity; the answer comes back through
    /// the activity's OnRequestPermissionsResult. Granted permissions are remembered for the app's run.
    /// </summary>
    public class AndroidRequestPermission : Stingray.UI.Permission.IRequestPermission
    {
        private const int RequestCodeBase = 2400;
        private readonly HashSet<string> granted = new HashSet<string>();
        private readonly Stingray.UI.Android.API.Service.IActivityService activityService;

        public AndroidRequestPermission(Stingray.UI.Android.API.Service.IActivityService activityService)
        {
            this.activityService = activityService;
        }

        public static string AndroidName(Stingray.UI.Permission.PermissionType permission) => permission switch
        {
            Stingray.UI.Permission.PermissionType.Camera => "android.permission.CAMERA",
            Stingray.UI.Permission.PermissionType.RecordAudio => "android.permission.RECORD_AUDIO",
            _ => throw new ArgumentOutOfRangeException(nameof(permission)),
        };

        /// <summary>
        /// Only permissions granted during this run count, since the set starts empty and is filled
        /// only when the dialog's answer arrives. On Android, a runtime permission once granted
        /// stays granted across runs until the user revokes it, so a permission granted in an
        /// earlier run reads as not granted here.
        /// </summary>
        public bool HasPermission(Stingray.UI.Permission.PermissionType permission)
        {
            lock (granted)
                return granted.Contains(AndroidName(permission));
        }

        public void AskForPermission(Stingray.UI.Permission.PermissionType permission, Action onGranted)
        {
            if (HasPermission(permission))
            {
                onGranted?.Invoke();
                return;
            }
            var activity = activityService.Activity;
            if (activity == null)
                return;
            string name = AndroidName(permission);
            int requestCode = RequestCodeBase + (int)permission;
            var register = activity as IRegisterPermissionResponse;
            OnViewRequestPermissionsResult handler = null;
            handler = (code, permissions, results) =>
            {
                if (code != requestCode)
                    return false;
                register?.UnregisterOnPermissionsResultAction(handler);
                int index = Array.IndexOf(permissions, name);
                if (index >= 0 && results[index] == global::Android.Content.PM.Permission.Granted)
                {
                    lock (granted)
                        granted.Add(name);
                    onGranted?.Invoke();
                }
                return true;
            };
            register?.RegisterOnPermissionsResultAction(handler);
            activity.RequestPermissions(new[] { name }, requestCode);
        }

        public void Dispose()
        {
        }
    }
}

namespace Stingray.UI.Android.API.Utils
{
    public static class AndroidUtils
    {
        private static float Density => global::Android.Content.Res.Resources.System.DisplayMetrics.Density;

        public static float ConvertDpToPixels(float dp) => dp * Density;

        public static float ConvertPixelsToDp(float pixels) => pixels / Density;
    }

    public static class ThreadUtils
    {
        /// <summary>Runs the work on a worker thread.</summary>
        public static Task<T> CreateSimpleTask<T>(Func<T> work) => Task.Run(work);

        public static Task CreateSimpleTask(Action work) => Task.Run(work);
    }

    /// <summary>Downloads images into bitmaps, through FFImageLoading's memory cache.</summary>
    public class BitmapLoader
    {
        private static readonly HttpClient client = new HttpClient();
        private CancellationTokenSource cancellation = new CancellationTokenSource();

        public async Task<FFImageLoading.Drawables.SelfDisposingBitmapDrawable> LoadURL(string url)
        {
            var token = cancellation.Token;
            if (!FFImageLoading.ImageService.Instance.TryGet(url, out var bitmap))
            {
                var bytes = await client.GetByteArrayAsync(url, token).ConfigureAwait(false);
                bitmap = BitmapFactory.DecodeByteArray(bytes, 0, bytes.Length) ?? throw new InvalidOperationException("Not an image: " + url);
                FFImageLoading.ImageService.Instance.Add(url, bitmap);
            }
            token.ThrowIfCancellationRequested();
            var drawable = new FFImageLoading.Drawables.SelfDisposingBitmapDrawable(global::Android.Content.Res.Resources.System, bitmap);
            drawable.SetIsDisplayed(true);
            return drawable;
        }

        /// <summary>Cancels the loads in progress; later loads start afresh.</summary>
        public void Cancel()
        {
            cancellation.Cancel();
            cancellation = new CancellationTokenSource();
        }
    }

    public static class BitmapUtils
    {
        /// <summary>Box-blurs a copy of the bitmap with the given radius (the RenderScript context is not needed here).</summary>
        public static Bitmap Blur(global::Android.Renderscripts.RenderScript renderScript, Bitmap source, int radius) => source.Blur(radius, Bitmap.Config.Argb8888);
    }

    public static class BitmapExtensions
    {
        /// <summary>A blurred copy: a horizontal then a vertical box blur of the given radius.</summary>
        public static Bitmap Blur(this Bitmap source, int radius, Bitmap.Config config)
        {
            var result = source.Copy(config, true);
            if (radius < 1)
                return result;
            int w = result.Width, h = result.Height;
            var src = result.Pixels;
            var tmp = new int[src.Length];
            BoxPass(src, tmp, w, h, radius, true);
            BoxPass(tmp, src, w, h, radius, false);
            return result;
        }

        /// <summary>A copy with the colour filter applied to every pixel.</summary>
        public static Bitmap ApplyColorFilter(this Bitmap source, ColorFilter filter)
        {
            var result = source.Copy(source.GetConfig(), true);
            var pixels = result.Pixels;
            for (int i = 0; i < pixels.Length; i++)
                pixels[i] = filter.Apply(pixels[i]);
            return result;
        }

        private static void BoxPass(int[] from, int[] to, int w, int h, int r, bool horizontal)
        {
            int lines = horizontal ? h : w;
            int length = horizontal ? w : h;
            for (int line = 0; line < lines; line++)
            {
                for (int i = 0; i < length; i++)
                {
                    long a = 0, red = 0, g = 0, b = 0;
                    int count = 0;
                    for (int k = Math.Max(0, i - r); k <= Math.Min(length - 1, i + r); k++)
                    {
                        int p = horizontal ? from[line * w + k] : from[k * w + line];
                        a += (p >> 24) & 0xff;
                        red += (p >> 16) & 0xff;
                        g += (p >> 8) & 0xff;
                        b += p & 0xff;
                        count++;
                    }
                    int value = (int)((a / count) << 24 | (red / count) << 16 | (g / count) << 8 | (b / count));
                    if (horizontal)
                        to[line * w + i] = value;
                    else
                        to[i * w + line] = value;
                }
            }
        }
    }
}

namespace Stingray.UI.Android.API.List
{
    public static class StingrayListAdapter
    {
        /// <summary>How many kinds of cell views list adapters recycle separately.</summary>
        public static int TypeCount { get; set; } = 1;
    }
}

namespace Stingray.UI.Android.API.Views
{
    /// <summary>A layout whose size stays that of the screen (optionally the real screen, with system bars).</summary>
    public class ConstantSizeLayout : global::Android.Widget.FrameLayout
    {
        public ConstantSizeLayout(Context context) : base(context) { }

        public bool UseRealScreenSize { get; set; }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            var metrics = Resources.DisplayMetrics;
            base.OnMeasure(MeasureSpec.MakeMeasureSpec(metrics.WidthPixels, global::Android.Views.MeasureSpecMode.Exactly),
                MeasureSpec.MakeMeasureSpec(metrics.HeightPixels, global::Android.Views.MeasureSpecMode.Exactly));
        }
    }

    /// <summary>Shows one image, cross-fading from the previous one when asked.</summary>
    public class CrossFadeImageLayout : global::Android.Widget.FrameLayout
    {
        public CrossFadeImageLayout(Context context) : base(context) { }

        public CrossFadeImageLayout(Context context, global::Android.Util.IAttributeSet attrs) : base(context, attrs) { }

        public Bitmap CurrentImage { get; private set; }

        public Bitmap PreviousImage { get; private set; }

        public bool LastChangeFaded { get; private set; }

        public void SetCurrentImage(Bitmap image, bool crossFade)
        {
            PreviousImage = CurrentImage;
            CurrentImage = image;
            LastChangeFaded = crossFade && PreviousImage != null;
            Invalidate();
        }
    }
}

namespace Stingray.UI.Android.API.Component
{
    public class StingrayAsyncImageView : global::Android.Widget.ImageView
    {
        public StingrayAsyncImageView(Context context) : base(context) { }

        public StingrayAsyncImageView(Context context, global::Android.Util.IAttributeSet attrs) : base(context, attrs) { }

        public StingrayAsyncImageView(Context context, global::Android.Util.IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }

        protected StingrayAsyncImageView(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    /// <summary>A span drawing its text in a given font family and typeface.</summary>
    public class CustomFontSpan : global::Android.Text.Style.TypefaceSpan
    {
        public CustomFontSpan(string family, Typeface typeface) : base(family)
        {
            Typeface = typeface;
        }

        public Typeface Typeface { get; }
    }
}

namespace Stingray.UI.Android.API.Component.Factory
{
    /// <summary>Makes the native view of a UI component type, from the makers registered per type.</summary>
    public abstract class ComponentImplementorFactory
    {
        private readonly Dictionary<Type, Func<object, object>> makers = new Dictionary<Type, Func<object, object>>();

        public static ComponentImplementorFactory Instance { get; set; }

        public void AddComponent(Type componentType, Func<object, object> maker) => makers[componentType] = maker;

        public bool HasComponent(Type componentType) => makers.ContainsKey(componentType);

        /// <summary>The native view for a component of this type (or of its nearest registered base type), or null.</summary>
        public object Create(Type componentType, object info)
        {
            for (var type = componentType; type != null; type = type.BaseType)
            {
                if (makers.TryGetValue(type, out var maker))
                    return maker(info);
            }
            return null;
        }
    }

    public class ComponentImplementorFactoryImp : ComponentImplementorFactory
    {
        public ComponentImplementorFactoryImp(IContainer container)
        {
            Container = container;
        }

        public IContainer Container { get; }
    }
}

namespace Stingray.UI.Android.Service
{
    /// <summary>Builds the playback notification from the media session's metadata and state, with its buttons.</summary>
    public class MediaNotificationManager
    {
        public const string ChannelId = "music";

        private readonly global::Android.App.Service service;

        public MediaNotificationManager(global::Android.App.Service service)
        {
            this.service = service;
            NotificationManager = (NotificationManager)service.GetSystemService(Context.NotificationService);
        }

        public NotificationManager NotificationManager { get; }

        public static void CreateNotificationChannel(NotificationManager notificationManager, bool showBadge)
        {
            if (notificationManager.GetNotificationChannel(ChannelId) != null)
                return;
            var channel = new NotificationChannel(ChannelId, "Music", NotificationImportance.Low);
            channel.SetShowBadge(showBadge);
            notificationManager.CreateNotificationChannel(channel);
        }

        /// <summary>
        /// The notification for the state: title and artist lines, the album art, and play or pause, stop
        /// and next buttons as the state allows. Each button sends a media-button broadcast to the session's
        /// media button receiver.
        /// </summary>
        public Notification GetNotification(global::Android.Media.MediaMetadata metadata, global::Android.Media.Session.PlaybackState state, global::Android.Media.Session.MediaSession.Token token)
        {
            CreateNotificationChannel(NotificationManager, false);
            var session = global::Android.Media.Session.MediaSession.Sessions.FirstOrDefault(s => s.SessionToken == token);
            var notification = new Notification
            {
                ChannelId = ChannelId,
                ContentTitle = metadata?.GetString(global::Android.Media.MediaMetadata.MetadataKeyTitle),
                ContentText = metadata?.GetString(global::Android.Media.MediaMetadata.MetadataKeyArtist),
                SubText = metadata?.GetString(global::Android.Media.MediaMetadata.MetadataKeyAlbumArtist),
                LargeIcon = metadata?.GetBitmap(global::Android.Media.MediaMetadata.MetadataKeyAlbumArt),
                Ongoing = state.State == global::Android.Media.Session.PlaybackStateCode.Playing,
            };
            bool playing = state.State == global::Android.Media.Session.PlaybackStateCode.Playing || state.State == global::Android.Media.Session.PlaybackStateCode.Buffering;
            if (playing && (state.Actions & global::Android.Media.Session.PlaybackState.ActionPause) != 0)
                notification.Actions.Add(Button("Pause", global::Android.Views.Keycode.MediaPause, session));
            else if (!playing && (state.Actions & global::Android.Media.Session.PlaybackState.ActionPlay) != 0)
                notification.Actions.Add(Button("Play", global::Android.Views.Keycode.MediaPlay, session));
            if ((state.Actions & global::Android.Media.Session.PlaybackState.ActionSkipToNext) != 0)
                notification.Actions.Add(Button("Next", global::Android.Views.Keycode.MediaNext, session));
            if ((state.Actions & global::Android.Media.Session.PlaybackState.ActionStop) != 0)
                notification.Actions.Add(Button("Stop", global::Android.Views.Keycode.MediaStop, session));
            notification.DeleteIntent = MediaButton(global::Android.Views.Keycode.MediaStop, session);
            return notification;
        }

        private Notification.Action Button(string title, global::Android.Views.Keycode key, global::Android.Media.Session.MediaSession session) => new Notification.Action(0, title, MediaButton(key, session));

        private PendingIntent MediaButton(global::Android.Views.Keycode key, global::Android.Media.Session.MediaSession session)
        {
            var intent = session?.MediaButtonReceiver?.Intent ?? new Intent(Intent.ActionMediaButton);
            intent.PutExtra(global::Android.Views.KeyEvent.ExtraKeyEvent, new global::Android.Views.KeyEvent(global::Android.Views.KeyEventActions.Down, key));
            return PendingIntent.GetBroadcast(service, (int)key, intent, PendingIntentFlags.UpdateCurrent);
        }
    }
}

namespace Stingray.Audio.Android.Session
{
    /// <summary>The app's audio session on Android: the media session that represents it to the system.</summary>
    public interface IAudioSessionAndroid
    {
        global::Android.Media.Session.MediaSession MediaSession { get; set; }
        void ActivateSession(bool active);
    }

    public class AudioSessionAndroid : IAudioSessionAndroid, Stingray.Audio.Session.IAudioSession
    {
        private global::Android.Media.Session.MediaSession mediaSession;

        public global::Android.Media.Session.MediaSession MediaSession
        {
            get => mediaSession;
            set
            {
                mediaSession = value;
                if (mediaSession != null)
                    mediaSession.Active = true;
            }
        }

        public Stingray.Audio.Session.AudioSessionCategory Category { get; private set; }

        public void SetupAudioSession(Stingray.Audio.Session.AudioSessionCategory category) => Category = category;

        public void ActivateSession(bool active)
        {
            if (mediaSession != null)
                mediaSession.Active = active;
        }
    }
}

namespace Stingray.Audio.Android.Player
{
    /// <summary>
    /// A queue player with no sound: playing advances the position with the clock, an item with a known
    /// duration ends there (Ended, then the next item plays), a stream plays until stopped. As a player
    /// prepares what is queued, it reads each web item's length from its media (the X-Content-Duration header
    /// of its link, through the device's network); media that tells none plays as a stream.
    /// </summary>
    public class ClockAudioPlayer : Stingray.Audio.Media.IAudioPlayer
    {
        private const long TickMillis = 250;
        private readonly IUIThreadQueue uiThread;
        private readonly ISystemTimeProvider clock;
        private readonly Context context;
        private readonly HttpClient media = Stingray.UI.Network.HttpClientFactory.CreateClient(null);
        private ImmutableList<Stingray.Audio.Media.PlayableItem> queue = ImmutableList<Stingray.Audio.Media.PlayableItem>.Empty;
        private DateTime playStartedAt;
        private TimeSpan positionAtStart;
        private TimeSpan currentTime;
        private bool isPlaying;
        private float volume = 1f;
        private bool disposed;

        public ClockAudioPlayer(IUIThreadQueue uiThread, ISystemTimeProvider clock, Stingray.UI.Android.API.AndroidApplicationContext context)
        {
            this.uiThread = uiThread;
            this.clock = clock;
            this.context = context;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler<Stingray.Audio.Media.PlayableItem> Ended;
        public event EventHandler<Stingray.Audio.Media.ErrorEvent> Error;

        public ImmutableList<Stingray.Audio.Media.PlayableItem> Queue => queue;

        public TimeSpan CurrentTime => currentTime;

        public TimeSpan CurrentDuration => queue.IsEmpty ? TimeSpan.Zero : queue[0].Duration ?? TimeSpan.Zero;

        public bool IsBuffering => false;

        public bool IsPlaying => isPlaying;

        public bool LoopEnabled { get; set; }

        public float Volume
        {
            get => volume;
            set
            {
                volume = Math.Clamp(value, 0f, 1f);
                Changed(nameof(Volume));
            }
        }

        /// <summary>The device's music volume, 0 to 1.</summary>
        public float SystemVolume
        {
            get
            {
                var audio = (global::Android.Media.AudioManager)context.GetSystemService(Context.AudioService);
                return audio.GetStreamVolume(global::Android.Media.Stream.Music) / (float)audio.GetStreamMaxVolume(global::Android.Media.Stream.Music);
            }
        }

        public void Add(Stingray.Audio.Media.PlayableItem item)
        {
            if (item == null)
                throw new ArgumentNullException(nameof(item));
            queue = queue.Add(item);
            if (item.Duration == null && Uri.TryCreate(item.Url, UriKind.Absolute, out Uri link) && link.Scheme.StartsWith("http"))
                ReadLength(item, link);
        }

        private async void ReadLength(Stingray.Audio.Media.PlayableItem item, Uri link)
        {
            try
            {
                using (var response = await media.SendAsync(new HttpRequestMessage(HttpMethod.Head, link)))
                    if (response.Headers.TryGetValues("X-Content-Duration", out var values))
                        uiThread.Post(() =>
                        {
                            item.Duration = TimeSpan.FromSeconds(double.Parse(values.First(), System.Globalization.CultureInfo.InvariantCulture));
                            Changed(nameof(CurrentDuration));
                        });
            }
            catch (Exception)
            {
                // Media that can't be reached (or answers too late) tells no length.
            }
        }

        public void Play()
        {
            if (disposed || isPlaying || queue.IsEmpty)
                return;
            var head = queue[0];
            if (string.IsNullOrEmpty(head.Url))
            {
                var failed = head;
                queue = queue.RemoveAt(0);
                Error?.Invoke(this, new Stingray.Audio.Media.ErrorEvent(failed, Stingray.Audio.Media.AudioErrorType.LoadingError, TimeSpan.Zero, "No URL to play"));
                return;
            }
            if (currentTime == TimeSpan.Zero)
                currentTime = head.Offset;
            positionAtStart = currentTime;
            playStartedAt = clock.UtcNow();
            isPlaying = true;
            Changed(nameof(IsPlaying));
            uiThread.PostDelayed(Tick, TickMillis);
        }

        public void Pause()
        {
            if (!isPlaying)
                return;
            UpdatePosition();
            isPlaying = false;
            uiThread.Cancel(Tick);
            Changed(nameof(IsPlaying));
        }

        public void Stop()
        {
            bool wasPlaying = isPlaying;
            isPlaying = false;
            uiThread.Cancel(Tick);
            queue = ImmutableList<Stingray.Audio.Media.PlayableItem>.Empty;
            currentTime = TimeSpan.Zero;
            Changed(nameof(CurrentTime));
            if (wasPlaying)
                Changed(nameof(IsPlaying));
        }

        /// <summary>Drops the current item and plays the next one, if any.</summary>
        public void Skip()
        {
            if (queue.IsEmpty)
                return;
            bool wasPlaying = isPlaying;
            isPlaying = false;
            uiThread.Cancel(Tick);
            queue = queue.RemoveAt(0);
            currentTime = TimeSpan.Zero;
            Changed(nameof(CurrentTime));
            Changed(nameof(CurrentDuration));
            if (wasPlaying)
                Play();
        }

        public void Dispose()
        {
            disposed = true;
            isPlaying = false;
            uiThread.Cancel(Tick);
        }

        private void Tick()
        {
            if (!isPlaying || disposed)
                return;
            UpdatePosition();
            var duration = queue.IsEmpty ? null : queue[0].Duration;
            if (duration.HasValue && currentTime >= duration.Value)
            {
                var ended = queue[0];
                isPlaying = false;
                if (!(LoopEnabled && queue.Count == 1))
                    queue = queue.RemoveAt(0);
                currentTime = TimeSpan.Zero;
                Ended?.Invoke(this, ended);
                Changed(nameof(CurrentTime));
                Changed(nameof(CurrentDuration));
                if (!queue.IsEmpty)
                    Play();
                else
                    Changed(nameof(IsPlaying));
                return;
            }
            uiThread.PostDelayed(Tick, TickMillis);
        }

        private void UpdatePosition()
        {
            currentTime = positionAtStart + (clock.UtcNow() - playStartedAt);
            var duration = queue.IsEmpty ? null : queue[0].Duration;
            if (duration.HasValue && currentTime > duration.Value)
                currentTime = duration.Value;
            Changed(nameof(CurrentTime));
        }

        private void Changed(string property) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
    }
}

namespace Stingray.Audio.Android.Factory
{
    public static class AudioFactory
    {
        /// <summary>Registers the Android audio session and the clock player.</summary>
        public static void Setup(IContainer container)
        {
            container.Register<Stingray.Audio.Android.Session.AudioSessionAndroid>(() => new Stingray.Audio.Android.Session.AudioSessionAndroid(), Scope.Singleton);
            container.Register<Stingray.Audio.Android.Session.IAudioSessionAndroid>(() => container.GetService<Stingray.Audio.Android.Session.AudioSessionAndroid>(), Scope.Singleton);
            container.Register<Stingray.Audio.Session.IAudioSession>(() => container.GetService<Stingray.Audio.Android.Session.AudioSessionAndroid>(), Scope.Singleton);
            container.Register<Stingray.Audio.Media.IAudioPlayer, Stingray.Audio.Android.Player.ClockAudioPlayer>(Scope.Singleton);
            container.Register<Stingray.Audio.Route.IRouteChangeDetector, Stingray.Audio.Android.Route.RouteChangeDetector>(Scope.Singleton);
        }
    }
}

namespace Stingray.Chromecast.Android.API
{
    /// <summary>
    /// The Cast context: a chosen route's receiver starts a session running the app AppId, and the session carries
    /// text messages on CommunicationNamespace both ways. Its events come on the main thread, as Android's do.
    /// </summary>
    public class AndroidChromecastContext : Stingray.Chromecast.Context.IChromecastContext
    {
        /// <summary>CastStatusCodes.ROUTE_NOT_FOUND... no device answered.</summary>
        public const int NoDeviceFound = 2005;

        private LocalNetwork.CastReceiver receiver;

        public Stingray.Chromecast.Context.CastState CastState { get; private set; } = Stingray.Chromecast.Context.CastState.NotConnected;
        public string AppId { get; set; }
        public string CommunicationNamespace { get; set; }

        public event Action SessionStarted;
        public event Action<int> SessionEnded;
        public event Action<int> SessionFailedToStart;
        public event Action<string> MessageReceived;

        public void Connect(string routeId)
        {
            var found = LocalNetwork.CastReceiver.Find(routeId);
            if (found == null)
            {
                Stingray.UI.Logging.Logs.Warning("No Cast device found for route " + routeId, "stingray_chromecast");
                SessionFailedToStart?.Invoke(NoDeviceFound);
                return;
            }
            CastState = Stingray.Chromecast.Context.CastState.Connecting;
            OnMainThread(() =>
            {
                receiver = found;
                found.Launch(AppId, CommunicationNamespace, message => OnMainThread(() => MessageReceived?.Invoke(message)));
                CastState = Stingray.Chromecast.Context.CastState.Connected;
                SessionStarted?.Invoke();
            });
        }

        public void Disconnect(bool stopReceiverApp)
        {
            if (receiver == null)
                return;
            receiver.Leave(stopReceiverApp);
            receiver = null;
            CastState = Stingray.Chromecast.Context.CastState.NotConnected;
            OnMainThread(() => SessionEnded?.Invoke(0));
        }

        public void SendMessage(string message)
        {
            if (receiver == null)
                Stingray.UI.Logging.Logs.Warning("No Cast session: message not sent", "stingray_chromecast");
            else
                receiver.Take(CommunicationNamespace, message);
        }

        private static void OnMainThread(Action action) => new Handler(Looper.MainLooper).Post(action);
    }
}

namespace Stingray.Chromecast.Android.API.Factory
{
    public static class ChromecastFactorySetup
    {
        public static void Setup(IContainer container)
        {
            container.Register<Stingray.Chromecast.Context.IChromecastContext, Stingray.Chromecast.Android.API.AndroidChromecastContext>(Scope.Singleton);
        }
    }
}

namespace Stingray.Payment.Android
{
    /// <summary>
    /// The Play store as this device sees it: the products it sells and the purchases the user owns. It
    /// starts with the products of PlayStore/products.json (beside the program) and no purchases, and the
    /// user pays for nothing: only a test's own call (AddProduct, Approve, Own) sets it otherwise.
    /// </summary>
    public static class PlayBilling
    {
        public static readonly string ProductsFile = System.IO.Path.Combine(AppContext.BaseDirectory, "PlayStore", "products.json");
        private static readonly Dictionary<string, Stingray.Payment.IProduct> catalog = new Dictionary<string, Stingray.Payment.IProduct>();
        private static readonly HashSet<string> owned = new HashSet<string>();
        private static bool approveNext;

        static PlayBilling() => Reset();

        public static void AddProduct(Stingray.Payment.IProduct product)
        {
            lock (catalog)
                catalog[product.ProductId] = product;
        }

        /// <summary>The user will confirm and pay for the next purchase.</summary>
        public static void ApproveNextPurchase() => approveNext = true;

        /// <summary>The user already owns this product (bought earlier).</summary>
        public static void Own(string productId)
        {
            lock (owned)
                owned.Add(productId);
        }

        /// <summary>Back to the store's own products and no purchases.</summary>
        public static void Reset()
        {
            lock (catalog)
                catalog.Clear();
            foreach (var product in Newtonsoft.Json.JsonConvert.DeserializeObject<List<PlayProduct>>(System.IO.File.ReadAllText(ProductsFile)))
                AddProduct(product);
            lock (owned)
                owned.Clear();
            approveNext = false;
        }

        internal static List<Stingray.Payment.IProduct> Find(IEnumerable<string> ids)
        {
            lock (catalog)
                return ids.Where(catalog.ContainsKey).Select(id => catalog[id]).ToList();
        }

        internal static bool TakeApproval()
        {
            bool approved = approveNext;
            approveNext = false;
            return approved;
        }

        internal static bool IsOwned(string productId)
        {
            lock (owned)
                return owned.Contains(productId);
        }

        internal static void AddOwned(string productId)
        {
            lock (owned)
                owned.Add(productId);
        }

        internal static List<string> Owned()
        {
            lock (owned)
                return owned.ToList();
        }
    }

    /// <summary>A product as the store lists it (its price in the store's currency).</summary>
    public class PlayProduct : Stingray.Payment.IProduct
    {
        public string ProductId { get; set; }
        public string Price { get; set; }
        public long PriceMicros { get; set; }
        public string CurrencyCode { get; set; }
        public bool HasIntroductoryPrice { get; set; }
        public string IntroductoryPrice { get; set; }
        public long IntroductoryPriceMicros { get; set; }
        public long IntroductoryPriceCycles { get; set; }
        public bool IsAutoRenewable { get; set; }
        public bool IsFamilyShareable { get; set; }
    }

    /// <summary>
    /// Billing through the Play store stand-in; purchases go through the app's validation. Each page gets its own
    /// manager, and a disposed one (its page left) reports to no one.
    /// </summary>
    public class AndroidPaymentManager : Stingray.Payment.IPaymentManager, IDisposable
    {
        public event Action PurchaseStartedEvent;
        public event Action<Stingray.Payment.PaymentArgs> PurchaseCompletedEvent;
        public event Action<Stingray.Payment.RestoreSubscriptionArgs> RestorePurchaseCompletedEvent;

        /// <summary>
        /// The subscriptions flag is ignored, so every requested id found in the catalog is
        /// returned, whatever its kind. Google Play Billing queries in-app products and
        /// subscriptions separately and returns only products of the requested type.
        /// </summary>
        public Task<Stingray.Payment.RequestProductsResult> LoadProducts(List<string> productIds, bool subscriptions)
        {
            var found = PlayBilling.Find(productIds ?? new List<string>());
            return Task.FromResult(new Stingray.Payment.RequestProductsResult
            {
                PaymentError = Stingray.Payment.PaymentError.Success,
                ProductList = found,
            });
        }

        public async void BuyProduct(Stingray.Payment.IProduct product, Stingray.Payment.ValidatePurchase validate)
        {
            PurchaseStartedEvent?.Invoke();
            var args = new Stingray.Payment.PaymentArgs { ProductId = product?.ProductId };
            if (product == null || PlayBilling.Find(new[] { product.ProductId }).Count == 0)
            {
                args.PaymentError = Stingray.Payment.PaymentError.ErrorProductUnavailable;
                args.Message = "The store does not sell this product.";
            }
            else if (PlayBilling.IsOwned(product.ProductId))
            {
                args.PaymentError = Stingray.Payment.PaymentError.ErrorItemAlreadyOwned;
            }
            else if (!PlayBilling.TakeApproval())
            {
                args.PaymentError = Stingray.Payment.PaymentError.ErrorCanceledPayment;
                args.Message = "The user did not pay.";
            }
            else
            {
                args.PurchaseData = PurchaseData(product.ProductId);
                var validation = validate == null ? Stingray.Payment.ValidationResult.Valid : await validate(product, args.PurchaseData, "");
                if (validation == Stingray.Payment.ValidationResult.Valid || validation == Stingray.Payment.ValidationResult.ValidationOK)
                {
                    PlayBilling.AddOwned(product.ProductId);
                    args.PaymentError = Stingray.Payment.PaymentError.Success;
                }
                else
                {
                    args.PaymentError = Stingray.Payment.PaymentError.ErrorValidationFailed;
                    args.Message = "Validation: " + validation;
                }
            }
            PurchaseCompletedEvent?.Invoke(args);
        }

        public async void RestoreSubscription(Stingray.Payment.ValidatePurchase validate)
        {
            var owned = PlayBilling.Owned();
            if (owned.Count == 0)
            {
                RestorePurchaseCompletedEvent?.Invoke(new Stingray.Payment.RestoreSubscriptionArgs { RestoreType = Stingray.Payment.RestoreCompletedType.NothingToRestore });
                return;
            }
            bool anyValid = false;
            foreach (var productId in owned)
            {
                var product = PlayBilling.Find(new[] { productId }).FirstOrDefault();
                var validation = validate == null ? Stingray.Payment.ValidationResult.Valid : await validate(product, PurchaseData(productId), "");
                anyValid |= validation == Stingray.Payment.ValidationResult.Valid || validation == Stingray.Payment.ValidationResult.ValidationOK;
            }
            RestorePurchaseCompletedEvent?.Invoke(new Stingray.Payment.RestoreSubscriptionArgs
            {
                RestoreType = anyValid ? Stingray.Payment.RestoreCompletedType.Success : Stingray.Payment.RestoreCompletedType.Failed,
            });
        }

        public void StopPaymentManager() { }

        public void ClearTransactions() { }

        public System.Threading.Tasks.Task<bool?> RefreshReceipt() => System.Threading.Tasks.Task.FromResult<bool?>(false);

        private static string PurchaseData(string productId) => "{\"productId\":\"" + productId + "\",\"purchaseState\":0}";

        public void Dispose()
        {
            PurchaseStartedEvent = null;
            PurchaseCompletedEvent = null;
            RestorePurchaseCompletedEvent = null;
        }
    }

    public static class PaymentFactorySetup
    {
        public static void Setup(IContainer container)
        {
            container.Register<Stingray.Payment.IPaymentManager, AndroidPaymentManager>(Scope.Transient);
        }
    }
}

namespace Stingray.UI.Android.API.Factory
{
    public static class FactorySetup
    {
        /// <summary>
        /// Registers the framework's core services, then its UI services, then the Android side of it: the UI thread
        /// queue (the main looper's), the activity service and monitor, and runtime permissions; elements get Android
        /// views as their native elements.
        /// </summary>
        public static void Setup(IContainer container)
        {
            FrameworkCoreSetup.Setup(container);
            Stingray.UI.Factory.FrameworkUISetup.Setup(container);
            Stingray.UI.Widget.UIElement.NativePeerFactory = Stingray.UI.Android.API.ElementViews.Create;
            Stingray.UI.Widget.ScreenReader.NativeLabel = Stingray.UI.Android.API.ElementViews.DrawnText;
            container.Register<IUIThreadQueue>(() => Looper.MainLooper.Queue, Scope.Singleton);
            container.Register<Stingray.UI.Android.API.Service.IActivityService, Stingray.UI.Android.API.Service.ActivityService>(Scope.Singleton);
            container.Register<Stingray.UI.Android.API.Monitor.IActivityMonitor, Stingray.UI.Android.API.Monitor.ActivityMonitor>(Scope.Singleton);
            container.Register<Stingray.UI.Permission.IRequestPermission, Stingray.UI.Android.API.Permission.AndroidRequestPermission>(Scope.Singleton);
            container.Register<Stingray.UI.Network.IUrlOpener, Stingray.UI.Android.API.Platform.AndroidUrlOpener>(Scope.Singleton);
            container.Register<Stingray.UI.Sharing.IShareManager, Stingray.UI.Android.API.Platform.AndroidShareManager>(Scope.Singleton);
            container.Register<Stingray.UI.Email.IEmailSender, Stingray.UI.Android.API.Platform.AndroidEmailSender>(Scope.Singleton);
            container.Register<Stingray.UI.Rating.IAppRatingService>(() => new Stingray.UI.Rating.AppRatingService(container.GetService<Stingray.UI.Core.API.Utils.IUserPreference>(),
                container.GetService<Stingray.UI.Core.API.Utils.Time.ISystemTimeProvider>(), container.GetService<Stingray.UI.Dialog.IDialogPresenter>()), Scope.Singleton);
        }
    }
}
