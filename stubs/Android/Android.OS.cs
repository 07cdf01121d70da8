// Stands in for Android.OS of the Android host: Bundle (a key/value map that keeps its extras), Build (the
// device's make, model and API level, set by the host), and Looper/Handler, which post to the main (UI)
// thread's queue.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Android.OS
{
    public enum BuildVersionCodes
    {
        Lollipop = 21,
        M = 23,
        N = 24,
        O = 26,
        P = 28,
        Q = 29,
        R = 30,
        S = 31,
        Tiramisu = 33,
    }

    /// <summary>What the device reports about itself. The host may change the values before starting the app.</summary>
    public static class Build
    {
        public static string Manufacturer { get; set; } = "Generic";
        public static string Model { get; set; } = "Device Stand-in";

        public static class VERSION
        {
            public static BuildVersionCodes SdkInt { get; set; } = BuildVersionCodes.Q;
            public static string Release { get; set; } = "10";
        }
    }

    /// <summary>A map of string keys to values, as Android's Bundle.</summary>
    public class Bundle : Java.Lang.Object
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public Bundle() { }

        public Bundle(Bundle other)
        {
            if (other != null)
            {
                foreach (var pair in other.values)
                    values[pair.Key] = pair.Value;
            }
        }

        public int Size() => values.Count;

        public bool IsEmpty => values.Count == 0;

        public ICollection<string> KeySet() => values.Keys.ToList();

        public bool ContainsKey(string key) => key != null && values.ContainsKey(key);

        public object Get(string key) => key != null && values.TryGetValue(key, out var value) ? value : null;

        public void Remove(string key) => values.Remove(key);

        public void PutString(string key, string value) => values[key] = value;
        public void PutInt(string key, int value) => values[key] = value;
        public void PutLong(string key, long value) => values[key] = value;
        public void PutBoolean(string key, bool value) => values[key] = value;
        public void PutFloat(string key, float value) => values[key] = value;
        public void PutDouble(string key, double value) => values[key] = value;
        public void PutBundle(string key, Bundle value) => values[key] = value;
        public void PutParcelable(string key, Java.Lang.Object value) => values[key] = value;
        public void PutAll(Bundle other)
        {
            foreach (var pair in other.values)
                values[pair.Key] = pair.Value;
        }

        public string GetString(string key) => Get(key) as string;
        public string GetString(string key, string defaultValue) => Get(key) is string s ? s : defaultValue;
        public int GetInt(string key, int defaultValue = 0) => Get(key) is int i ? i : defaultValue;
        public long GetLong(string key, long defaultValue = 0) => Get(key) switch { long l => l, int i => i, _ => defaultValue };
        public bool GetBoolean(string key, bool defaultValue = false) => Get(key) is bool b ? b : defaultValue;
        public float GetFloat(string key, float defaultValue = 0) => Get(key) is float f ? f : defaultValue;
        public double GetDouble(string key, double defaultValue = 0) => Get(key) is double d ? d : defaultValue;
        public Bundle GetBundle(string key) => Get(key) as Bundle;
        public Java.Lang.Object GetParcelable(string key) => Get(key) as Java.Lang.Object;

        public override string ToString() => "Bundle[{" + string.Join(", ", values.Select(p => p.Key + "=" + p.Value)) + "}]";
    }

    /// <summary>
    /// The message loop of the UI thread. Its queue is the framework's UI thread queue, so Handler posts,
    /// view invalidations and IUIThreadQueue posts run in one order, on the thread that runs the queue
    /// (the host's loop calls RunPending or Queue.RunLoop).
    /// </summary>
    public sealed class Looper : Java.Lang.Object
    {
        private static Looper mainLooper;
        private readonly Java.Lang.Thread preparedOn;

        private Looper(Stingray.UI.Threading.UIThreadQueue queue)
        {
            Queue = queue;
            preparedOn = Java.Lang.Thread.CurrentThread();
        }

        /// <summary>The main looper; created, with its queue, by the first thread that asks.</summary>
        public static Looper MainLooper
        {
            get
            {
                if (mainLooper == null)
                    PrepareMainLooper();
                return mainLooper;
            }
        }

        /// <summary>The UI thread queue this looper runs.</summary>
        public Stingray.UI.Threading.UIThreadQueue Queue { get; }

        /// <summary>The UI thread: the thread running the queue (the one that prepared it until then).</summary>
        public Java.Lang.Thread Thread => Queue.IsUIThread ? Java.Lang.Thread.CurrentThread() : preparedOn;

        public bool IsCurrentThread => Queue.IsUIThread;

        public static Looper MyLooper() => mainLooper != null && mainLooper.IsCurrentThread ? mainLooper : null;

        public static void PrepareMainLooper()
        {
            if (mainLooper == null)
                mainLooper = new Looper(new Stingray.UI.Threading.UIThreadQueue());
        }

        /// <summary>Runs, on the calling thread (which becomes the UI thread), what is due in the queue.</summary>
        public int RunPending() => Queue.RunPending();

        internal void Post(Action action, long delayMillis) => Queue.PostDelayed(action, Math.Max(0, delayMillis));

        internal void Remove(Action action) => Queue.Cancel(action);
    }

    /// <summary>Posts work to a looper's thread.</summary>
    public class Handler : Java.Lang.Object
    {
        private readonly List<Action> posted = new List<Action>();

        public Handler() : this(Looper.MainLooper) { }

        public Handler(Looper looper)
        {
            Looper = looper ?? throw new ArgumentNullException(nameof(looper));
        }

        public Looper Looper { get; }

        public bool Post(Action action) => PostDelayed(action, 0);

        public bool PostDelayed(Action action, long delayMillis)
        {
            Action run = null;
            run = () =>
            {
                lock (posted)
                {
                    if (!posted.Remove(run))
                        return;
                }
                action();
            };
            lock (posted)
            {
                posted.Add(run);
            }
            Looper.Post(run, delayMillis);
            return true;
        }

        /// <summary>Drops everything this handler posted that has not run yet.</summary>
        public void RemoveCallbacksAndMessages(Java.Lang.Object token)
        {
            List<Action> dropped;
            lock (posted)
            {
                dropped = posted.ToList();
                posted.Clear();
            }
            foreach (var action in dropped)
                Looper.Remove(action);
        }
    }
}
