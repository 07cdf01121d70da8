// Stands in for the parts of the maker's Android-side libraries that build on its UI framework: the
// application base class (Stingray.UI.Android.API.StingrayApplication, which tracks the activity on screen and
// tells the activity monitor and the framework's background manager when the app goes to the background), the conversions of framework colours and fonts to Android
// ones (Stingray.UI.Android.API.Extension), and the video element and player (Stingray.Video.Core,
// Stingray.Video.Android), which play local assets by the clock; the Android view group each framework window is
// shown in (IUIForegroundWindow.NativeWindow) and the element that holds an Android view in the framework's tree
// (UICustomElement).
using System;
using Android.App;
using Stingray.UI.Core.API.Service;
using Stingray.UI.Threading;

namespace Stingray.UI.Android.API
{
    /// <summary>
    /// The application base: knows the activity now resumed, and when no activity of the app is left on
    /// screen after one stops, the app is in the background until an activity resumes.
    /// </summary>
    public abstract class StingrayApplication : global::Android.App.Application
    {
        protected StingrayApplication(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Activity CurrentActivity { get; private set; }

        public bool IsInBackground { get; private set; }

        public abstract Stingray.UI.ViewModel.Model CreateViewModel(string key, Type viewModelType);

        public void SetCurrentActivity(Activity activity)
        {
            CurrentActivity = activity;
            if (IsInBackground)
            {
                IsInBackground = false;
                Monitor(false);
                OnEnterForeground();
            }
        }

        public void RemoveCurrentActivity(Activity activity)
        {
            if (CurrentActivity == activity)
                CurrentActivity = null;
        }

        /// <summary>Called when an activity stops: with none resumed, the app has gone to the background.</summary>
        public void CheckForBackgroundApplication()
        {
            if (CurrentActivity == null && !IsInBackground)
            {
                IsInBackground = true;
                Monitor(true);
                OnEnterBackground();
            }
        }

        protected virtual void OnEnterBackground() { }

        protected virtual void OnEnterForeground() { }

        private static void Monitor(bool inBackground)
        {
            if (ServiceLocator.Container?.GetService(typeof(Stingray.UI.Android.API.Monitor.IActivityMonitor)) is Stingray.UI.Android.API.Monitor.ActivityMonitor monitor)
                monitor.ApplicationInBackground = inBackground;
            if (ServiceLocator.Container?.GetService(typeof(Stingray.UI.Utils.IAppBackgroundManager)) is Stingray.UI.Utils.AppBackgroundManager backgroundManager)
                backgroundManager.SetIsInBackground(inBackground);
        }
    }

    /// <summary>
    /// The Android side of a framework window: the view group an activity shows it in (its content view). The
    /// window's elements stay in the framework's tree, where the screen is read from; the group holds the Android
    /// views the app adds to the window itself. One group per window, made the first time it is asked for.
    /// </summary>
    public static class ForegroundWindowExtensions
    {
        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<Stingray.UI.Widget.IUIForegroundWindow, global::Android.Views.ViewGroup> nativeWindows =
            new System.Runtime.CompilerServices.ConditionalWeakTable<Stingray.UI.Widget.IUIForegroundWindow, global::Android.Views.ViewGroup>();

        extension(Stingray.UI.Widget.IUIForegroundWindow window)
        {
            public global::Android.Views.ViewGroup NativeWindow =>
                nativeWindows.GetValue(window, w => new global::Android.Widget.FrameLayout(global::Android.App.Application.Context));
        }
    }
}

namespace Stingray.UI.Widget
{
    /// <summary>An element of the framework's tree that holds an Android view (its native element).</summary>
    public class UICustomElement : UIElement
    {
        public UICustomElement(global::Android.Views.View view)
        {
            View = view;
        }

        public global::Android.Views.View View { get; }

        public override object NativeElement => View;
    }
}

namespace Stingray.UI.Android.API.Extension
{
    public static class GraphicExtensions
    {
        public static global::Android.Graphics.Color ToNative(this Stingray.UI.Graphic.Color color) =>
            new global::Android.Graphics.Color(color.Red, color.Green, color.Blue, color.Alpha);

        public static global::Android.Graphics.TypefaceStyle GetTypefaceStyle(this Stingray.UI.Graphic.Font font) =>
            font.FontType == Stingray.UI.Graphic.FontType.Bold ? global::Android.Graphics.TypefaceStyle.Bold : global::Android.Graphics.TypefaceStyle.Normal;

        public static global::Android.Graphics.Typeface ToNative(this Stingray.UI.Graphic.Font font) =>
            global::Android.Graphics.Typeface.Create(font.FontFamily, font.GetTypefaceStyle());
    }
}

namespace Stingray.Video.Core
{
    public enum VideoContentMode
    {
        ScaleAspectFit,
        ScaleAspectFill,
        ScaleToFill,
    }

    public enum PlayerState
    {
        Idle,
        Playing,
        Paused,
        ReachedEnd,
        Failed,
    }

    /// <summary>A UI element showing the video of its player.</summary>
    public class VideoElement : Stingray.UI.Widget.UIElement
    {
        public bool UseDefaultControls { get; set; } = true;

        public VideoContentMode VideoContentMode { get; set; }

        public VideoPlayer Player { get; private set; }

        public void SetPlayer(VideoPlayer player) => Player = player;
    }

    /// <summary>
    /// Plays a video by the clock (no picture): a local asset lasts the length the host gave it
    /// (AssetDurations), then the state becomes ReachedEnd.
    /// </summary>
    public class VideoPlayer : System.ComponentModel.INotifyPropertyChanged, IDisposable
    {
        private const long TickMillis = 250;
        private static readonly System.Collections.Generic.Dictionary<string, TimeSpan> assetDurations = new System.Collections.Generic.Dictionary<string, TimeSpan>();
        private readonly IUIThreadQueue uiThread;
        private PlayerState state = PlayerState.Idle;
        private TimeSpan position;
        private DateTime startedAt;
        private TimeSpan startPosition;

        public VideoPlayer(IUIThreadQueue uiThread)
        {
            this.uiThread = uiThread;
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>Lengths of the app's video assets ("name.ext"); an asset not listed cannot be played.</summary>
        public static void SetAssetDuration(string file, TimeSpan duration) => assetDurations[file] = duration;

        public bool AllowExternalPlayback { get; set; }

        public string Asset { get; private set; }

        public TimeSpan Duration { get; private set; }

        public PlayerState State
        {
            get => state;
            private set
            {
                if (state == value)
                    return;
                state = value;
                PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(State)));
            }
        }

        public TimeSpan Position => state == PlayerState.Playing ? startPosition + (DateTime.UtcNow - startedAt) : position;

        public void PlayLocalAsset(string name, string extension)
        {
            Asset = name + "." + extension;
            if (!assetDurations.TryGetValue(Asset, out var duration))
            {
                State = PlayerState.Failed;
                return;
            }
            Duration = duration;
            position = TimeSpan.Zero;
            Play();
        }

        public void Play()
        {
            if (Asset == null || state == PlayerState.Playing || state == PlayerState.Failed)
                return;
            if (state == PlayerState.ReachedEnd)
                position = TimeSpan.Zero;
            startPosition = position;
            startedAt = DateTime.UtcNow;
            State = PlayerState.Playing;
            uiThread.PostDelayed(Tick, TickMillis);
        }

        public void Pause()
        {
            if (state != PlayerState.Playing)
                return;
            position = Position;
            uiThread.Cancel(Tick);
            State = PlayerState.Paused;
        }

        public void SeekTo(long milliseconds)
        {
            position = TimeSpan.FromMilliseconds(Math.Clamp(milliseconds, 0, (long)Duration.TotalMilliseconds));
            if (state == PlayerState.ReachedEnd)
            {
                Play();
                return;
            }
            startPosition = position;
            startedAt = DateTime.UtcNow;
        }

        public void Dispose()
        {
            uiThread.Cancel(Tick);
            State = PlayerState.Idle;
        }

        private void Tick()
        {
            if (state != PlayerState.Playing)
                return;
            if (Position >= Duration)
            {
                position = Duration;
                State = PlayerState.ReachedEnd;
                return;
            }
            uiThread.PostDelayed(Tick, TickMillis);
        }
    }
}

namespace Stingray.Video.Android
{
    public static class FactorySetup
    {
        /// <summary>Nothing to register: video elements and players are created directly by the app.</summary>
        public static void Setup(IContainer container)
        {
        }
    }
}
