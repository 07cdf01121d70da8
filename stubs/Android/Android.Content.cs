// Stands in for Android.Content (Context, ContextWrapper, Intent, ComponentName, shared preferences, broadcast
// receivers), Android.Content.Res (Resources, Configuration), Android.Content.PM (package manager, orientations,
// permissions) and Android.Net.Uri of the Android host. The device's own context (HostContext) keeps the
// package name, the system services, the running services and the shared preferences of the app.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;

namespace Android.Content
{
    [Flags]
    public enum ActivityFlags
    {
        NewTask = 0x10000000,
        ClearTop = 0x04000000,
        SingleTop = 0x20000000,
        ClearTask = 0x00008000,
    }

    public enum FileCreationMode
    {
        Private = 0,
    }

    /// <summary>An intent: an action, a data URI, a target component and its extras.</summary>
    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionMediaButton = "android.intent.action.MEDIA_BUTTON";
        public const string CategoryDefault = "android.intent.category.DEFAULT";
        public const string CategoryBrowsable = "android.intent.category.BROWSABLE";
        public const string CategoryLauncher = "android.intent.category.LAUNCHER";

        private readonly List<string> categories = new List<string>();
        private Bundle extras;

        public Intent() { }

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        public Intent(Context packageContext, Type type)
        {
            Component = new ComponentName(packageContext, Java.Lang.Class.FromType(type));
        }

        public Intent(Intent other)
        {
            Action = other.Action;
            Data = other.Data;
            Component = other.Component;
            Flags = other.Flags;
            categories.AddRange(other.categories);
            if (other.extras != null)
                extras = new Bundle(other.extras);
        }

        public string Action { get; set; }

        public Android.Net.Uri Data { get; set; }

        public ComponentName Component { get; set; }

        public ActivityFlags Flags { get; set; }

        public ICollection<string> Categories => categories;

        /// <summary>A copy of the extras, or null when there are none (as on Android).</summary>
        public Bundle Extras => extras == null ? null : new Bundle(extras);

        public Intent SetAction(string action) { Action = action; return this; }
        public Intent SetData(Android.Net.Uri data) { Data = data; return this; }
        public Intent SetComponent(ComponentName component) { Component = component; return this; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent AddCategory(string category) { categories.Add(category); return this; }

        public Intent PutExtra(string name, string value) { Put().PutString(name, value); return this; }
        public Intent PutExtra(string name, int value) { Put().PutInt(name, value); return this; }
        public Intent PutExtra(string name, long value) { Put().PutLong(name, value); return this; }
        public Intent PutExtra(string name, bool value) { Put().PutBoolean(name, value); return this; }
        public Intent PutExtra(string name, Java.Lang.Object value) { Put().PutParcelable(name, value); return this; }
        public Intent PutExtras(Bundle bundle) { Put().PutAll(bundle); return this; }

        public string GetStringExtra(string name) => extras?.GetString(name);
        public int GetIntExtra(string name, int defaultValue) => extras?.GetInt(name, defaultValue) ?? defaultValue;
        public bool GetBooleanExtra(string name, bool defaultValue) => extras?.GetBoolean(name, defaultValue) ?? defaultValue;
        public Java.Lang.Object GetParcelableExtra(string name) => extras?.GetParcelable(name);
        public bool HasExtra(string name) => extras?.ContainsKey(name) ?? false;

        private Bundle Put() => extras ??= new Bundle();

        public override string ToString() => "Intent { act=" + Action + (Data != null ? " dat=" + Data : "") + (Component != null ? " cmp=" + Component.ClassName : "") + " }";
    }

    /// <summary>A package name and a class name.</summary>
    public class ComponentName : Java.Lang.Object
    {
        public ComponentName(string packageName, string className)
        {
            PackageName = packageName;
            ClassName = className;
        }

        public ComponentName(Context context, string className) : this(context.PackageName, className) { }

        public ComponentName(Context context, Java.Lang.Class cls) : this(context.PackageName, cls.Name) { }

        public string PackageName { get; }

        public string ClassName { get; }

        /// <summary>The C# type of the component, when it was named through Class.FromType.</summary>
        public Type ComponentType => Java.Lang.Class.TypeForName(ClassName);
    }

    /// <summary>Named, typed preferences; values stay for the life of the host.</summary>
    public interface ISharedPreferences
    {
        IDictionary<string, object> All { get; }
        bool Contains(string key);
        string GetString(string key, string defValue);
        int GetInt(string key, int defValue);
        long GetLong(string key, long defValue);
        float GetFloat(string key, float defValue);
        bool GetBoolean(string key, bool defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutLong(string key, long value);
        ISharedPreferencesEditor PutFloat(string key, float value);
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor Remove(string key);
        ISharedPreferencesEditor Clear();
        bool Commit();
        void Apply();
    }

    /// <summary>
    /// Values live only in this in-memory dictionary for as long as the process runs and are never
    /// written to a file, unlike Android, which persists each preferences set as XML in the app's
    /// data directory.
    /// </summary>
    internal sealed class SharedPreferences : ISharedPreferences
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public IDictionary<string, object> All
        {
            get { lock (values) return new Dictionary<string, object>(values); }
        }

        public bool Contains(string key) { lock (values) return values.ContainsKey(key); }

        public string GetString(string key, string defValue) => Get(key, defValue);
        public int GetInt(string key, int defValue) => Get(key, defValue);
        public long GetLong(string key, long defValue) => Get(key, defValue);
        public float GetFloat(string key, float defValue) => Get(key, defValue);
        public bool GetBoolean(string key, bool defValue) => Get(key, defValue);

        public ISharedPreferencesEditor Edit() => new Editor(this);

        private T Get<T>(string key, T defValue)
        {
            lock (values)
            {
                if (!values.TryGetValue(key, out var value))
                    return defValue;
                if (value is T typed)
                    return typed;
                // Android throws ClassCastException when a key holds another type.
                throw new InvalidCastException("Preference " + key + " is a " + value?.GetType().Name + ", not a " + typeof(T).Name);
            }
        }

        private sealed class Editor : ISharedPreferencesEditor
        {
            private readonly SharedPreferences owner;
            private readonly Dictionary<string, object> changes = new Dictionary<string, object>();
            private readonly HashSet<string> removed = new HashSet<string>();
            private bool clear;

            public Editor(SharedPreferences owner) { this.owner = owner; }

            public ISharedPreferencesEditor PutString(string key, string value) => Put(key, value);
            public ISharedPreferencesEditor PutInt(string key, int value) => Put(key, value);
            public ISharedPreferencesEditor PutLong(string key, long value) => Put(key, value);
            public ISharedPreferencesEditor PutFloat(string key, float value) => Put(key, value);
            public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, value);

            public ISharedPreferencesEditor Remove(string key)
            {
                removed.Add(key);
                changes.Remove(key);
                return this;
            }

            public ISharedPreferencesEditor Clear()
            {
                clear = true;
                return this;
            }

            /// <summary>
            /// Always returns true, while Android returns false when writing the file to disk
            /// fails.
            /// </summary>
            public bool Commit()
            {
                lock (owner.values)
                {
                    if (clear)
                        owner.values.Clear();
                    foreach (var key in removed)
                        owner.values.Remove(key);
                    foreach (var pair in changes)
                    {
                        if (pair.Value == null)
                            owner.values.Remove(pair.Key);
                        else
                            owner.values[pair.Key] = pair.Value;
                    }
                }
                return true;
            }

            /// <summary>
            /// Here Apply simply runs Commit on the caller's thread, while Android updates memory
            /// at once and writes the file in the background.
            /// </summary>
            public void Apply() => Commit();

            private ISharedPreferencesEditor Put(string key, object value)
            {
                changes[key] = value;
                removed.Remove(key);
                return this;
            }
        }
    }

    /// <summary>Access to the app's environment: resources, system services, preferences, services.</summary>
    public abstract class Context : Java.Lang.Object
    {
        public const string AudioService = "audio";
        public const string NotificationService = "notification";
        public const string WindowService = "window";
        public const string TelephonyService = "phone";
        public const string InputMethodService = "input_method";
        public const string LayoutInflaterService = "layout_inflater";
        public const string ConnectivityService = "connectivity";

        protected Context() { }

        protected Context(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public abstract Context ApplicationContext { get; }
        public abstract Android.Content.Res.Resources Resources { get; }
        public abstract string PackageName { get; }
        public abstract Android.Content.PM.PackageManager PackageManager { get; }
        public virtual Looper MainLooper => Looper.MainLooper;
        public abstract Java.Lang.Object GetSystemService(string name);
        public abstract ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode);
        public abstract ComponentName StartService(Intent service);
        public abstract ComponentName StartForegroundService(Intent service);
        public abstract bool StopService(Intent service);
        public abstract void SendBroadcast(Intent intent);
        public abstract void StartActivity(Intent intent);
    }

    /// <summary>A context that passes every call to its base context.</summary>
    public class ContextWrapper : Context
    {
        private Context baseContext;

        public ContextWrapper() { }

        public ContextWrapper(Context baseContext)
        {
            this.baseContext = baseContext;
        }

        protected ContextWrapper(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Context BaseContext => baseContext;

        /// <summary>Sets the base context once, as the system does when it creates an application, activity or service.</summary>
        protected internal virtual void AttachBaseContext(Context context)
        {
            if (baseContext != null)
                throw new InvalidOperationException("Base context already set");
            baseContext = context;
        }

        /// <summary>
        /// A component that was never attached gets InvalidOperationException here, while Android's
        /// ContextWrapper dereferences its null base and throws NullPointerException.
        /// </summary>
        private Context Base => baseContext ?? throw new InvalidOperationException("No base context: the component was not attached by the host");

        public override Context ApplicationContext => Base.ApplicationContext;
        public override Android.Content.Res.Resources Resources => Base.Resources;
        public override string PackageName => Base.PackageName;
        public override Android.Content.PM.PackageManager PackageManager => Base.PackageManager;
        public override Java.Lang.Object GetSystemService(string name) => Base.GetSystemService(name);
        public override ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => Base.GetSharedPreferences(name, mode);
        public override ComponentName StartService(Intent service) => Base.StartService(service);
        public override ComponentName StartForegroundService(Intent service) => Base.StartForegroundService(service);
        public override bool StopService(Intent service) => Base.StopService(service);
        public override void SendBroadcast(Intent intent) => Base.SendBroadcast(intent);
        public override void StartActivity(Intent intent) => Base.StartActivity(intent);
    }

    /// <summary>Receives broadcast intents.</summary>
    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BroadcastReceiverAttribute : Attribute
    {
        public string Name { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Exported { get; set; }
    }

    /// <summary>
    /// The device's context for the app: package name, resources, system services, shared preferences,
    /// the services that run, and the activity the host shows. Application, Activity and Service objects
    /// wrap it. The host creates one per app run.
    /// </summary>
    public sealed class HostContext : Context
    {
        private readonly Dictionary<string, ISharedPreferences> preferences = new Dictionary<string, ISharedPreferences>();
        private readonly Dictionary<string, Java.Lang.Object> systemServices = new Dictionary<string, Java.Lang.Object>();
        private readonly Dictionary<Type, Android.App.Service> services = new Dictionary<Type, Android.App.Service>();
        private readonly List<Intent> broadcasts = new List<Intent>();
        private readonly List<Intent> startedActivities = new List<Intent>();
        private readonly Android.Content.PM.PackageManager packageManager;

        private static readonly Dictionary<string, HostContext> byPackage = new Dictionary<string, HostContext>();

        public HostContext(string packageName, string versionName = "1.0")
        {
            PackageName = packageName ?? throw new ArgumentNullException(nameof(packageName));
            lock (byPackage)
                byPackage[packageName] = this;
            packageManager = new Android.Content.PM.PackageManager(this, versionName);
            Resources = new Android.Content.Res.Resources(Android.Content.Res.Resources.System.Configuration, Android.Content.Res.Resources.System.DisplayMetrics);
        }

        /// <summary>The context of an installed package (the last one created for it), or null.</summary>
        public static HostContext ForPackage(string packageName)
        {
            lock (byPackage)
                return packageName != null && byPackage.TryGetValue(packageName, out var host) ? host : null;
        }

        /// <summary>The application object, once the host attached it (the app-wide context).</summary>
        public Context Application { get; internal set; }

        public override Context ApplicationContext => Application ?? this;

        public override Android.Content.Res.Resources Resources { get; }

        public override string PackageName { get; }

        public override Android.Content.PM.PackageManager PackageManager => packageManager;

        /// <summary>Intents sent with SendBroadcast, in order; receivers registered with RegisterReceiver get them too.</summary>
        public IReadOnlyList<Intent> Broadcasts => broadcasts;

        /// <summary>Intents passed to StartActivity, in order, for the host to act on.</summary>
        public IReadOnlyList<Intent> StartedActivities => startedActivities;

        /// <summary>The services that exist now (bound or started).</summary>
        public IReadOnlyCollection<Android.App.Service> RunningServices => services.Values;

        /// <summary>
        /// Only the audio, notification and window names create a service. Every other name,
        /// including the telephony, input method, layout inflater and connectivity names declared
        /// on Context, gives null, whereas Android returns a manager for each of them.
        /// </summary>
        public override Java.Lang.Object GetSystemService(string name)
        {
            lock (systemServices)
            {
                if (!systemServices.TryGetValue(name, out var service))
                {
                    service = name switch
                    {
                        AudioService => new Android.Media.AudioManager(),
                        NotificationService => new Android.App.NotificationManager(),
                        WindowService => new Android.Views.WindowManager(Resources.DisplayMetrics),
                        _ => null,
                    };
                    if (service != null)
                        systemServices[name] = service;
                }
                return service;
            }
        }

        public override ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            lock (preferences)
            {
                if (!preferences.TryGetValue(name ?? "", out var prefs))
                    preferences[name ?? ""] = prefs = new SharedPreferences();
                return prefs;
            }
        }

        public override ComponentName StartService(Intent service) => Start(service, false);

        public override ComponentName StartForegroundService(Intent service) => Start(service, true);

        public override bool StopService(Intent service)
        {
            var type = service?.Component?.ComponentType;
            if (type == null || !services.TryGetValue(type, out var running))
                return false;
            running.StopSelf();
            return true;
        }

        /// <summary>
        /// Delivery is synchronous on the calling thread and reaches only a receiver named as the
        /// intent's component, a new instance each time. Android delivers asynchronously on the
        /// main thread and also matches implicit intents against receivers' intent filters.
        /// </summary>
        public override void SendBroadcast(Intent intent)
        {
            broadcasts.Add(intent);
            var type = intent.Component?.ComponentType;
            if (type != null && typeof(BroadcastReceiver).IsAssignableFrom(type))
                ((BroadcastReceiver)Activator.CreateInstance(type)).OnReceive(ApplicationContext, intent);
        }

        /// <summary>
        /// Only records the intent; unlike on Android, no activity is created or started.
        /// </summary>
        public override void StartActivity(Intent intent) => startedActivities.Add(intent);

        /// <summary>The running service of the given type, created (and its OnCreate called) when there is none.</summary>
        public Android.App.Service GetOrCreateService(Type serviceType)
        {
            if (services.TryGetValue(serviceType, out var service))
                return service;
            service = (Android.App.Service)Activator.CreateInstance(serviceType);
            service.Attach(this);
            services[serviceType] = service;
            service.OnCreate();
            return service;
        }

        internal void ServiceMayStop(Android.App.Service service)
        {
            if (!service.IsStarted && service.BoundClients == 0 && services.Remove(service.GetType()))
                service.OnDestroy();
        }

        private ComponentName Start(Intent intent, bool foreground)
        {
            var type = intent?.Component?.ComponentType;
            if (type == null || !typeof(Android.App.Service).IsAssignableFrom(type))
                return null;
            var service = GetOrCreateService(type);
            service.MarkStarted(foreground);
            // Here the start id is always 1 and OnStartCommand runs at once on the caller's
            // thread, while Android gives each start request a new, increasing start id and calls
            // OnStartCommand later on the main thread.
            service.OnStartCommand(intent, 0, 1);
            return intent.Component;
        }
    }
}

namespace Android.Content.Res
{
    [Flags]
    public enum UiMode
    {
        TypeUndefined = 0x00,
        TypeNormal = 0x01,
        TypeDesk = 0x02,
        TypeCar = 0x03,
        TypeTelevision = 0x04,
        TypeMask = 0x0f,
        NightNo = 0x10,
        NightYes = 0x20,
    }

    public enum Orientation
    {
        Undefined = 0,
        Portrait = 1,
        Landscape = 2,
    }

    /// <summary>The device configuration: locale, font scale, UI mode, screen size.</summary>
    public class Configuration : Java.Lang.Object
    {
        public Configuration() { }

        public Configuration(Configuration other)
        {
            Locale = other.Locale;
            FontScale = other.FontScale;
            UiMode = other.UiMode;
            Orientation = other.Orientation;
            ScreenWidthDp = other.ScreenWidthDp;
            ScreenHeightDp = other.ScreenHeightDp;
            SmallestScreenWidthDp = other.SmallestScreenWidthDp;
        }

        public Java.Util.Locale Locale { get; set; } = Java.Util.Locale.Default;
        public float FontScale { get; set; } = 1.0f;
        public UiMode UiMode { get; set; } = UiMode.TypeNormal | UiMode.NightNo;
        public Orientation Orientation { get; set; } = Orientation.Portrait;
        public int ScreenWidthDp { get; set; } = 411;
        public int ScreenHeightDp { get; set; } = 843;
        public int SmallestScreenWidthDp { get; set; } = 411;

        public override string ToString() => "{" + FontScale + " " + Locale + " uiMode=" + UiMode + " sw" + SmallestScreenWidthDp + "dp " + Orientation + "}";
    }

    /// <summary>The app's resources: ids from the generated Resource class, looked up in the resource table.</summary>
    public class Resources : Java.Lang.Object
    {
        private static Resources system;

        public Resources(Configuration configuration, Android.Util.DisplayMetrics metrics)
        {
            Configuration = configuration;
            DisplayMetrics = metrics;
        }

        /// <summary>The system's resources; its configuration and metrics are the device's, shared by every context.</summary>
        public static Resources System => system ??= new Resources(new Configuration(), new Android.Util.DisplayMetrics());

        public Configuration Configuration { get; }

        public Android.Util.DisplayMetrics DisplayMetrics { get; }

        /// <summary>bool resources; is_this_device_a_tablet follows the sw600dp qualifier.</summary>
        public bool GetBoolean(int id)
        {
            var entry = ResourceTable.Find(id) ?? throw new NotFoundException("Resource ID #0x" + id.ToString("x"));
            if (entry.Type != "bool")
                throw new NotFoundException("Resource ID #0x" + id.ToString("x") + " type " + entry.Type + " is not valid");
            return entry.BoolValue(Configuration);
        }

        public int GetColor(int id, Theme theme = null)
        {
            var entry = ResourceTable.Find(id) ?? throw new NotFoundException("Resource ID #0x" + id.ToString("x"));
            if (entry.Type != "color")
                throw new NotFoundException("Resource ID #0x" + id.ToString("x") + " type " + entry.Type + " is not valid");
            return entry.ColorValue;
        }

        /// <summary>
        /// Every resource type yields a blank, transparent 24dp square, while Android loads the
        /// resource's actual image and throws NotFoundException for ids that are not drawables.
        /// </summary>
        public Android.Graphics.Drawables.Drawable GetDrawable(int id, Theme theme)
        {
            var entry = ResourceTable.Find(id) ?? throw new NotFoundException("Resource ID #0x" + id.ToString("x"));
            return new Android.Graphics.Drawables.BitmapDrawable(this, Android.Graphics.Bitmap.ForResource(entry.Name, DisplayMetrics.Density));
        }

        /// <summary>The id of a named resource, or 0 when the app (or the named package) has none.</summary>
        public int GetIdentifier(string name, string defType, string defPackage) => ResourceTable.Lookup(name, defType, defPackage);

        public string GetResourceName(int id)
        {
            var entry = ResourceTable.Find(id) ?? throw new NotFoundException("Unable to find resource ID #0x" + id.ToString("x"));
            // The prefix is always "app", while Android puts the resource's own package name
            // before the colon.
            return "app:" + entry.Type + "/" + entry.Name;
        }

        public class Theme : Java.Lang.Object
        {
        }

        public class NotFoundException : Java.Lang.RuntimeException
        {
            public NotFoundException() { }
            public NotFoundException(string message) : base(message) { }
        }
    }

    /// <summary>
    /// What aapt would compile from the app's res/ folder: each id of the generated Resource class with its
    /// type and name, and the values of bool and color resources. Filled by the Resource class.
    /// </summary>
    public static class ResourceTable
    {
        private static readonly Dictionary<int, Entry> byId = new Dictionary<int, Entry>();

        static ResourceTable()
        {
            SylaTor.Resource.AddTo();
        }

        public sealed class Entry
        {
            internal Entry(int id, string type, string name, Func<Configuration, bool> boolValue, int colorValue)
            {
                Id = id;
                Type = type;
                Name = name;
                BoolValue = boolValue;
                ColorValue = colorValue;
            }

            public int Id { get; }
            public string Type { get; }
            public string Name { get; }
            internal Func<Configuration, bool> BoolValue { get; }
            internal int ColorValue { get; }
        }

        public static void AddDrawable(int id, string name) => Add(new Entry(id, "drawable", name, null, 0));

        public static void AddColor(int id, string name, int argb) => Add(new Entry(id, "color", name, null, argb));

        public static void AddBoolean(int id, string name, Func<Configuration, bool> value) => Add(new Entry(id, "bool", name, value, 0));

        public static Entry Find(int id)
        {
            lock (byId)
                return byId.TryGetValue(id, out var entry) ? entry : null;
        }

        /// <summary>The app's own resources only: a lookup in the "android" package finds nothing.</summary>
        public static int Lookup(string name, string type, string package)
        {
            if (package == "android")
                return 0;
            lock (byId)
                return byId.Values.FirstOrDefault(e => e.Name == name && (type == null || e.Type == type))?.Id ?? 0;
        }

        private static void Add(Entry entry)
        {
            lock (byId)
                byId[entry.Id] = entry;
        }
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation
    {
        Unspecified = -1,
        Landscape = 0,
        Portrait = 1,
        User = 2,
        Sensor = 4,
        FullSensor = 10,
    }

    public enum Permission
    {
        Denied = -1,
        Granted = 0,
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }
        public string VersionName { get; set; }
        public long LongVersionCode { get; set; }
    }

    /// <summary>Knows the one installed package: the app.</summary>
    public class PackageManager : Java.Lang.Object
    {
        private readonly Context context;
        private readonly string versionName;

        internal PackageManager(Context context, string versionName)
        {
            this.context = context;
            this.versionName = versionName;
        }

        public PackageInfo GetPackageInfo(string packageName, int flags)
        {
            if (packageName != context.PackageName)
                throw new NameNotFoundException(packageName);
            // The version code is always 1 and the flags are ignored, while Android reports the
            // installed version code and fills the fields that the flags ask for.
            return new PackageInfo { PackageName = packageName, VersionName = versionName, LongVersionCode = 1 };
        }

        public class NameNotFoundException : Java.Lang.Exception
        {
            public NameNotFoundException(string name) : base(name) { }
        }
    }
}

namespace Android.Net
{
    /// <summary>An immutable URI reference.</summary>
    public sealed class Uri : Java.Lang.Object
    {
        private readonly string text;

        private Uri(string text)
        {
            this.text = text;
        }

        public static Uri Parse(string uriString) => new Uri(uriString ?? throw new ArgumentNullException(nameof(uriString)));

        /// <summary>
        /// Scheme, Host, Path and Query are null for any text that System.Uri cannot parse as
        /// absolute, such as a relative path, while Android still reports a relative URI's path.
        /// Path also stays percent-encoded, while Android decodes it.
        /// </summary>
        public string Scheme => Parsed?.Scheme;
        public string Host => Parsed?.Host;
        public string Path => Parsed?.AbsolutePath;
        /// <summary>
        /// Android gives null when a URI has no query and decodes percent-escapes; here an absolute
        /// URI without a query gives an empty string, and escapes stay encoded.
        /// </summary>
        public string Query => Parsed?.Query.TrimStart('?');

        private System.Uri Parsed => System.Uri.TryCreate(text, UriKind.Absolute, out var uri) ? uri : null;

        public override string ToString() => text;

        public override bool Equals(object obj) => obj is Uri other && other.text == text;

        public override int GetHashCode() => text.GetHashCode();
    }
}
