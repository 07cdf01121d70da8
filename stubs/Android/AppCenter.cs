// Stands in for the App Center SDK (Microsoft.AppCenter, .Analytics, .Crashes) on the Android host. The SDK
// is started with an app secret; this device sends nothing anywhere, so it only keeps what was asked.
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Microsoft.AppCenter
{
    public enum LogLevel
    {
        Verbose = 2,
        Debug = 3,
        Info = 4,
        Warn = 5,
        Error = 6,
        Assert = 7,
        None = 99,
    }

    public static class AppCenter
    {
        public static LogLevel LogLevel { get; set; } = LogLevel.Assert;

        public static bool Configured { get; private set; }

        public static Type[] StartedServices { get; private set; } = Array.Empty<Type>();

        public static void Start(string appSecret, params Type[] services)
        {
            if (string.IsNullOrEmpty(appSecret))
                throw new ArgumentException("App secret may not be empty.", nameof(appSecret));
            Configured = true;
            StartedServices = StartedServices.Concat(services).Distinct().ToArray();
        }
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public class Analytics
    {
    }
}

namespace Microsoft.AppCenter.Crashes
{
    public class Crashes
    {
        public static bool Enabled { get; private set; }

        public static Task SetEnabledAsync(bool enabled)
        {
            Enabled = enabled;
            return Task.CompletedTask;
        }
    }
}
