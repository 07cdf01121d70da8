// Stands in for Android.App of the Android host: Application, Activity, Service, notifications, pending
// intents, the time picker dialog, the manifest attributes ([Application], [Activity], [Service],
// [IntentFilter]) and Instrumentation, through which the host (an example program, a test) creates the app's
// components and calls their lifecycle, as the system would.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly)]
    public sealed class ApplicationAttribute : Attribute
    {
        public string Name { get; set; }
        public string Label { get; set; }
        public string Icon { get; set; }
        public string RoundIcon { get; set; }
        public string Logo { get; set; }
        public string Theme { get; set; }
        public bool LargeHeap { get; set; }
        public bool AllowBackup { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Name { get; set; }
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public bool Exported { get; set; }
        public Android.Content.PM.LaunchMode LaunchMode { get; set; }
        public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
        public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
        public Android.Views.SoftInput WindowSoftInputMode { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
        public string Name { get; set; }
        public bool Exported { get; set; }
        public bool Enabled { get; set; } = true;
    }

    /// <summary>An intent filter of the manifest: the actions, categories and data a component answers.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions)
        {
            Actions = actions;
        }

        public string[] Actions { get; }
        public string[] Categories { get; set; }
        public string DataScheme { get; set; }
        public string DataHost { get; set; }
        public string DataPathPrefix { get; set; }
        public string DataMimeType { get; set; }
        public int Priority { get; set; }

        /// <summary>True when the intent's action, categories and data fit this filter.</summary>
        public bool Matches(Intent intent)
        {
            if (intent?.Action == null || !Actions.Contains(intent.Action))
                return false;
            if (intent.Categories.Any(c => Categories == null || !Categories.Contains(c)))
                return false;
            if (DataScheme == null)
                return intent.Data == null;
            if (intent.Data == null || !string.Equals(intent.Data.Scheme, DataScheme, StringComparison.OrdinalIgnoreCase))
                return false;
            if (DataHost != null && !string.Equals(intent.Data.Host, DataHost, StringComparison.OrdinalIgnoreCase))
                return false;
            return DataPathPrefix == null || (intent.Data.Path ?? "").StartsWith(DataPathPrefix, StringComparison.Ordinal);
        }
    }

    public enum Result
    {
        Canceled = 0,
        Ok = -1,
        FirstUser = 1,
    }

    public enum TrimMemory
    {
        Complete = 80,
        Moderate = 60,
        Background = 40,
        UiHidden = 20,
        RunningCritical = 15,
        RunningLow = 10,
        RunningModerate = 5,
    }

    public enum StartCommandResult
    {
        NotSticky = 2,
        Sticky = 1,
        RedeliverIntent = 3,
    }

    /// <summary>The app-wide component; one per process. Context is the running application.</summary>
    public class Application : ContextWrapper
    {
        public Application() { }

        public Application(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>The running application's context (Application.Context on Android).</summary>
        public static Context Context { get; internal set; }

        public override Context ApplicationContext => this;

        public virtual void OnCreate() { }

        public virtual void OnConfigurationChanged(Android.Content.Res.Configuration newConfig) { }

        public virtual void OnTrimMemory(TrimMemory level) { }

        public virtual void OnLowMemory() { }

        public virtual void OnTerminate() { }
    }

    /// <summary>A screen of the app. The host drives its lifecycle through Instrumentation.</summary>
    public class Activity : Android.Views.ContextThemeWrapper
    {
        private Android.Views.Window window;

        public Activity() { }

        protected Activity(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Application Application { get; internal set; }

        public Intent Intent { get; set; }

        public Android.Views.Window Window => window ??= new Android.Views.Window(this);

        public Android.Views.IWindowManager WindowManager => (Android.Views.IWindowManager)GetSystemService(WindowService);

        public Android.Views.LayoutInflater LayoutInflater => new Android.Views.LayoutInflater(this);

        public Android.Content.PM.ScreenOrientation RequestedOrientation { get; set; } = Android.Content.PM.ScreenOrientation.Unspecified;

        public Android.Media.Stream VolumeControlStream { get; set; } = Android.Media.Stream.Music;

        public bool IsFinishing { get; private set; }

        /// <summary>True after MoveTaskToBack: the app's task went behind the home screen.</summary>
        public bool IsTaskInBackground { get; private set; }

        /// <summary>The lifecycle state the host last moved the activity to.</summary>
        public string LifecycleState { get; internal set; } = "initialized";

        public void SetContentView(Android.Views.View view) => Window.SetContentView(view);

        /// <summary>
        /// Only sets IsFinishing. Android would then pause, stop and destroy the activity, but here
        /// the host must call those lifecycle steps itself.
        /// </summary>
        public virtual void Finish() => IsFinishing = true;

        /// <summary>
        /// Always reports success. Android returns false when nonRoot is false and the activity is
        /// not the root of its task.
        /// </summary>
        public bool MoveTaskToBack(bool nonRoot)
        {
            IsTaskInBackground = true;
            return true;
        }

        /// <summary>
        /// The request code is ignored and no result comes back when the started activity ends,
        /// unlike Android. The host delivers one through
        /// Instrumentation.CallActivityOnActivityResult.
        /// </summary>
        public void StartActivityForResult(Intent intent, int requestCode) => StartActivity(intent);

        /// <summary>
        /// No system dialog appears and no answer arrives by itself, unlike Android. The request
        /// waits in PermissionRequests until Instrumentation.AnswerPermissionRequest answers it.
        /// </summary>
        public void RequestPermissions(string[] permissions, int requestCode) => PermissionRequests.Add((permissions, requestCode));

        /// <summary>Permission requests made by the app that the host has not answered yet.</summary>
        public List<(string[] permissions, int requestCode)> PermissionRequests { get; } = new List<(string[], int)>();

        public void RunOnUiThread(Action action)
        {
            if (Looper.MainLooper.IsCurrentThread)
                action();
            else
                new Handler(Looper.MainLooper).Post(action);
        }

        public virtual bool DispatchTouchEvent(Android.Views.MotionEvent ev) => Window.SuperDispatchTouchEvent(ev);

        public virtual bool DispatchTrackballEvent(Android.Views.MotionEvent ev) => false;

        public virtual void OnBackPressed() => Finish();

        public virtual void OnConfigurationChanged(Android.Content.Res.Configuration newConfig) { }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [Android.Runtime.GeneratedEnum] Android.Content.PM.Permission[] grantResults) { }

        protected internal virtual void OnCreate(Bundle savedInstanceState) => LifecycleState = "created";
        protected internal virtual void OnStart() => LifecycleState = "started";
        protected internal virtual void OnResume() => LifecycleState = "resumed";
        protected internal virtual void OnPause() => LifecycleState = "paused";
        protected internal virtual void OnStop() => LifecycleState = "stopped";
        protected internal virtual void OnRestart() { }
        protected internal virtual void OnDestroy() => LifecycleState = "destroyed";
        protected internal virtual void OnNewIntent(Intent intent) { }
        protected internal virtual void OnSaveInstanceState(Bundle outState) { }
        protected internal virtual void OnActivityResult(int requestCode, [Android.Runtime.GeneratedEnum] Result resultCode, Intent data) { }
    }

    /// <summary>A background component. Started services run until StopSelf; bound ones while a client is bound.</summary>
    public class Service : ContextWrapper
    {
        public Service() { }

        protected Service(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Application Application => ApplicationContext as Application;

        public bool IsStarted { get; private set; }

        public bool IsForeground { get; private set; }

        /// <summary>The notification shown while the service is in the foreground.</summary>
        public Notification ForegroundNotification { get; private set; }

        public int BoundClients { get; internal set; }

        internal void Attach(HostContext host) => AttachBaseContext(host);

        internal void MarkStarted(bool foreground)
        {
            IsStarted = true;
        }

        public virtual void OnCreate() { }

        public virtual void OnDestroy() { }

        public virtual StartCommandResult OnStartCommand(Intent intent, int flags, int startId) => StartCommandResult.Sticky;

        public virtual void OnTaskRemoved(Intent rootIntent) { }

        public void StartForeground(int id, Notification notification)
        {
            IsForeground = true;
            ForegroundNotification = notification;
            ((NotificationManager)GetSystemService(NotificationService)).Notify(id, notification);
        }

        public void StopForeground(bool removeNotification)
        {
            IsForeground = false;
            if (removeNotification && ForegroundNotification != null)
                ((NotificationManager)GetSystemService(NotificationService)).CancelNotification(ForegroundNotification);
            ForegroundNotification = null;
        }

        public void StopSelf()
        {
            IsStarted = false;
            (BaseContext as HostContext)?.ServiceMayStop(this);
        }
    }

    /// <summary>A notification: what the shade shows, with its action buttons.</summary>
    public class Notification : Java.Lang.Object
    {
        public string ChannelId { get; set; }
        public int SmallIcon { get; set; }
        public string ContentTitle { get; set; }
        public string ContentText { get; set; }
        public string SubText { get; set; }
        public Android.Graphics.Bitmap LargeIcon { get; set; }
        public PendingIntent ContentIntent { get; set; }
        public PendingIntent DeleteIntent { get; set; }
        public bool Ongoing { get; set; }
        public List<Action> Actions { get; } = new List<Action>();

        public override string ToString() => ContentTitle + (string.IsNullOrEmpty(ContentText) ? "" : " - " + ContentText) + (Actions.Count > 0 ? " [" + string.Join("] [", Actions.Select(a => a.Title)) + "]" : "");

        /// <summary>A button of the notification; tapping it sends its pending intent.</summary>
        public class Action : Java.Lang.Object
        {
            public Action(int icon, string title, PendingIntent intent)
            {
                Icon = icon;
                Title = title;
                ActionIntent = intent;
            }

            public int Icon { get; }
            public string Title { get; }
            public PendingIntent ActionIntent { get; }
        }
    }

    public enum NotificationImportance
    {
        None = 0,
        Min = 1,
        Low = 2,
        Default = 3,
        High = 4,
    }

    public class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, NotificationImportance importance)
        {
            Id = id;
            Name = name;
            Importance = importance;
        }

        public string Id { get; }
        public string Name { get; }
        public NotificationImportance Importance { get; }
        public string Description { get; set; }
        public bool ShowBadge { get; set; } = true;

        public void SetShowBadge(bool showBadge) => ShowBadge = showBadge;
        /// <summary>
        /// Vibration and sound settings are discarded in this stub, while Android stores them on
        /// the channel.
        /// </summary>
        public void EnableVibration(bool vibration) { }
        public void SetSound(Android.Net.Uri sound, Java.Lang.Object audioAttributes) { }
    }

    /// <summary>The notification shade: the channels created and the notifications now posted.</summary>
    public class NotificationManager : Java.Lang.Object
    {
        private readonly Dictionary<int, Notification> active = new Dictionary<int, Notification>();
        private readonly Dictionary<string, NotificationChannel> channels = new Dictionary<string, NotificationChannel>();

        public IReadOnlyDictionary<int, Notification> ActiveNotifications
        {
            get { lock (active) return new Dictionary<int, Notification>(active); }
        }

        public IReadOnlyCollection<NotificationChannel> NotificationChannels
        {
            get { lock (channels) return channels.Values.ToList(); }
        }

        public void CreateNotificationChannel(NotificationChannel channel)
        {
            // Replaces any channel with the same id outright. Android keeps an existing channel
            // and updates only a few of its settings.
            lock (channels)
                channels[channel.Id] = channel;
        }

        public NotificationChannel GetNotificationChannel(string id)
        {
            lock (channels)
                return channels.TryGetValue(id, out var channel) ? channel : null;
        }

        public void Notify(int id, Notification notification)
        {
            // Posts the notification whatever its ChannelId. On Android 8 and later, a
            // notification whose channel was never created is not shown.
            lock (active)
                active[id] = notification;
        }

        public void Cancel(int id)
        {
            lock (active)
                active.Remove(id);
        }

        public void CancelAll()
        {
            lock (active)
                active.Clear();
        }

        internal void CancelNotification(Notification notification)
        {
            lock (active)
            {
                foreach (var id in active.Where(p => ReferenceEquals(p.Value, notification)).Select(p => p.Key).ToList())
                    active.Remove(id);
            }
        }
    }

    [Flags]
    public enum PendingIntentFlags
    {
        UpdateCurrent = 0x08000000,
        Immutable = 0x04000000,
        CancelCurrent = 0x10000000,
    }

    /// <summary>An intent that someone else (a notification, a media button) sends later on the app's behalf.</summary>
    public class PendingIntent : Java.Lang.Object
    {
        private readonly Context context;
        private readonly Intent intent;
        private readonly Kind kind;

        private PendingIntent(Context context, Intent intent, Kind kind)
        {
            this.context = context;
            this.intent = new Intent(intent);
            this.kind = kind;
        }

        private enum Kind { Broadcast, Activity, Service }

        public Intent Intent => new Intent(intent);

        /// <summary>
        /// The request code and flags are ignored, so each call makes a new, independent pending
        /// intent over a copy of the intent. On Android, a matching request code and flags such as
        /// UpdateCurrent or CancelCurrent reuse or replace an existing one.
        /// </summary>
        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(context, intent, Kind.Broadcast);

        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, int flags) => new PendingIntent(context, intent, Kind.Broadcast);

        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(context, intent, Kind.Activity);

        public static PendingIntent GetService(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(context, intent, Kind.Service);

        /// <summary>Sends the intent, optionally with extra fields filled in.</summary>
        public void Send(Intent fillIn = null)
        {
            var toSend = new Intent(intent);
            // Only the fill-in's extras are merged. Android's fill-in can also supply fields such
            // as the action or data that the stored intent leaves empty.
            if (fillIn?.Extras != null)
                toSend.PutExtras(fillIn.Extras);
            switch (kind)
            {
                case Kind.Broadcast:
                    context.SendBroadcast(toSend);
                    break;
                case Kind.Activity:
                    context.StartActivity(toSend);
                    break;
                case Kind.Service:
                    context.StartService(toSend);
                    break;
            }
        }
    }

    /// <summary>A window over the activity. The host sees the dialogs that are showing.</summary>
    public class Dialog : Java.Lang.Object
    {
        private static readonly List<Dialog> showing = new List<Dialog>();

        public Dialog(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public static IReadOnlyList<Dialog> Showing
        {
            get { lock (showing) return showing.ToList(); }
        }

        public bool IsShowing { get; private set; }

        public Android.Views.View CustomTitle { get; private set; }

        public void SetCustomTitle(Android.Views.View view) => CustomTitle = view;

        public virtual void Show()
        {
            IsShowing = true;
            lock (showing)
            {
                if (!showing.Contains(this))
                    showing.Add(this);
            }
        }

        public virtual void Dismiss()
        {
            IsShowing = false;
            lock (showing)
                showing.Remove(this);
        }
    }

    /// <summary>A dialog to pick an hour and a minute; the user's OK reports the time picked.</summary>
    public class TimePickerDialog : Dialog
    {
        private readonly EventHandler<TimeSetEventArgs> callback;

        public TimePickerDialog(Context context, EventHandler<TimeSetEventArgs> callBack, int hourOfDay, int minute, bool is24HourView) : base(context)
        {
            callback = callBack;
            HourOfDay = hourOfDay;
            Minute = minute;
            Is24HourView = is24HourView;
        }

        public int HourOfDay { get; private set; }
        public int Minute { get; private set; }
        public bool Is24HourView { get; }

        public void UpdateTime(int hourOfDay, int minute)
        {
            HourOfDay = hourOfDay;
            Minute = minute;
        }

        /// <summary>The user turns the wheels to the given time.</summary>
        public void Pick(int hourOfDay, int minute) => UpdateTime(hourOfDay, minute);

        /// <summary>The user presses OK: the dialog closes and reports the time shown.</summary>
        public void Confirm()
        {
            Dismiss();
            callback?.Invoke(this, new TimeSetEventArgs(HourOfDay, Minute));
        }

        public class TimeSetEventArgs : EventArgs
        {
            public TimeSetEventArgs(int hourOfDay, int minute)
            {
                HourOfDay = hourOfDay;
                Minute = minute;
            }

            public int HourOfDay { get; }
            public int Minute { get; }
        }
    }

    /// <summary>
    /// What the system does to the app's components, for the host to call: create the application and the
    /// activities and call their lifecycle methods, deliver new intents, results and permission answers.
    /// </summary>
    public static class Instrumentation
    {
        /// <summary>Creates the application of the given type over the device context, as the system does at process start.</summary>
        public static Application NewApplication(Type applicationType, HostContext host)
        {
            var ctor = applicationType.GetConstructor(new[] { typeof(IntPtr), typeof(Android.Runtime.JniHandleOwnership) });
            var application = ctor != null
                ? (Application)ctor.Invoke(new object[] { IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer })
                : (Application)Activator.CreateInstance(applicationType);
            application.AttachBaseContext(host);
            host.Application = application;
            Application.Context = application;
            return application;
        }

        public static void CallApplicationOnCreate(Application application)
        {
            Looper.PrepareMainLooper();
            application.OnCreate();
        }

        /// <summary>Creates an activity of the given type for the intent that starts it.</summary>
        public static Activity NewActivity(Type activityType, Application application, Intent intent)
        {
            var activity = (Activity)Activator.CreateInstance(activityType);
            activity.AttachBaseContext(application.BaseContext);
            activity.Application = application;
            activity.Intent = intent ?? new Intent(Intent.ActionMain);
            return activity;
        }

        public static void CallActivityOnCreate(Activity activity, Bundle icicle) => activity.OnCreate(icicle);
        public static void CallActivityOnStart(Activity activity) => activity.OnStart();
        public static void CallActivityOnRestart(Activity activity) => activity.OnRestart();
        public static void CallActivityOnResume(Activity activity) => activity.OnResume();
        public static void CallActivityOnPause(Activity activity) => activity.OnPause();
        public static void CallActivityOnStop(Activity activity) => activity.OnStop();
        public static void CallActivityOnDestroy(Activity activity) => activity.OnDestroy();
        public static void CallActivityOnSaveInstanceState(Activity activity, Bundle outState) => activity.OnSaveInstanceState(outState);

        /// <summary>Delivers an intent to a running activity (for example a deep link or a voice search).</summary>
        public static void CallActivityOnNewIntent(Activity activity, Intent intent)
        {
            activity.Intent = intent;
            activity.OnNewIntent(intent);
        }

        public static void CallActivityOnActivityResult(Activity activity, int requestCode, Result resultCode, Intent data) => activity.OnActivityResult(requestCode, resultCode, data);

        /// <summary>The user answers the activity's oldest pending permission request.</summary>
        public static void AnswerPermissionRequest(Activity activity, bool granted)
        {
            if (activity.PermissionRequests.Count == 0)
                return;
            var (permissions, requestCode) = activity.PermissionRequests[0];
            activity.PermissionRequests.RemoveAt(0);
            activity.OnRequestPermissionsResult(requestCode, permissions, permissions.Select(_ => granted ? Android.Content.PM.Permission.Granted : Android.Content.PM.Permission.Denied).ToArray());
        }

        /// <summary>A configuration change (locale, font scale, car mode...) reaches the application and the activity.</summary>
        public static void ChangeConfiguration(Application application, Activity activity, Action<Android.Content.Res.Configuration> change)
        {
            var configuration = Android.Content.Res.Resources.System.Configuration;
            change(configuration);
            application?.OnConfigurationChanged(new Android.Content.Res.Configuration(configuration));
            activity?.OnConfigurationChanged(new Android.Content.Res.Configuration(configuration));
        }
    }
}

namespace Android.Content.PM
{
    public enum LaunchMode
    {
        Multiple = 0,
        SingleTop = 1,
        SingleTask = 2,
        SingleInstance = 3,
    }

    [Flags]
    public enum ConfigChanges
    {
        Orientation = 0x80,
        ScreenSize = 0x400,
        Locale = 0x4,
        FontScale = 0x40000000,
        UiMode = 0x200,
        KeyboardHidden = 0x20,
    }
}

namespace Android.Provider
{
    public static class MediaStore
    {
        /// <summary>The intent a voice assistant sends to play media found by a spoken query.</summary>
        public const string IntentActionMediaPlayFromSearch = "android.media.action.MEDIA_PLAY_FROM_SEARCH";

        /// <summary>Extra of that intent holding the spoken query.</summary>
        public const string ExtraMediaFocus = "android.intent.extra.focus";
    }
}

namespace AndroidX.Fragment.App
{
    /// <summary>An activity that can host fragments.</summary>
    public class FragmentActivity : Android.App.Activity
    {
        public FragmentActivity() { }

        protected FragmentActivity(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class Fragment : Java.Lang.Object
    {
    }
}
