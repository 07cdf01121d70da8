// Stands in for the Java side of the Android host as seen from C# (Java.Lang, Java.IO, Java.Util, Android.Runtime):
// the base object every bound Android class derives from, Java exceptions, threads, native-library loading,
// locales and JavaList. There is no Java VM here: "handles" are plain counters.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Android.Runtime
{
    /// <summary>How a wrapper takes a Java reference; kept for the constructors that bound classes expose.</summary>
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
    }

    /// <summary>Names the Java class a C# class is registered as.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Constructor | AttributeTargets.Field)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        public RegisterAttribute(string name, string signature, string connector) { Name = name; Signature = signature; Connector = connector; }
        public string Name { get; }
        public string Signature { get; }
        public string Connector { get; }
        public bool DoNotGenerateAcw { get; set; }
    }

    /// <summary>Marks a parameter or return value whose int was turned into an enum by the binding generator.</summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    public class RaiseThrowableEventArgs : EventArgs
    {
        public RaiseThrowableEventArgs(Exception exception) { Exception = exception; }
        public Exception Exception { get; }
        public bool Handled { get; set; }
    }

    /// <summary>The runtime's hook for exceptions thrown on the UI thread that nothing caught.</summary>
    public static class AndroidEnvironment
    {
        public static event EventHandler<RaiseThrowableEventArgs> UnhandledExceptionRaiser;

        /// <summary>Called by the host when a posted action throws; returns true when a handler marked it handled.</summary>
        public static bool RaiseUnhandled(Exception exception)
        {
            var handler = UnhandledExceptionRaiser;
            if (handler == null)
                return false;
            var args = new RaiseThrowableEventArgs(exception);
            handler(null, args);
            return args.Handled;
        }
    }

    /// <summary>A list that can be handed to Java APIs (here a plain list).</summary>
    public class JavaList<T> : List<T>
    {
        public JavaList() { }
        public JavaList(IEnumerable<T> items) : base(items) { }
    }
}

namespace Java.Lang
{
    /// <summary>Base of every bound Java class: a handle, equality by identity, Dispose.</summary>
    public class Object : IDisposable
    {
        private static long nextHandle;

        public Object()
        {
            Handle = new IntPtr(Interlocked.Increment(ref nextHandle));
        }

        public Object(IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
        {
            Handle = handle != IntPtr.Zero ? handle : new IntPtr(Interlocked.Increment(ref nextHandle));
        }

        public IntPtr Handle { get; private set; }

        public bool IsDisposed { get; private set; }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            IsDisposed = true;
        }
    }

    /// <summary>A Java class name for a C# type; a type carrying [Register] or [Service(Name=...)] keeps that name.</summary>
    public sealed class Class : Object
    {
        private static readonly Dictionary<string, Type> byName = new Dictionary<string, Type>();

        private Class(Type type, string name)
        {
            Type = type;
            Name = name;
        }

        public string Name { get; }

        public string SimpleName => Name.Substring(Name.LastIndexOf('.') + 1);

        /// <summary>The C# type this class stands for.</summary>
        public Type Type { get; }

        public static Class FromType(Type type)
        {
            if (type == null)
                throw new ArgumentNullException(nameof(type));
            string name = JavaNameOf(type);
            lock (byName)
            {
                byName[name] = type;
            }
            return new Class(type, name);
        }

        /// <summary>The C# type behind a Java class name handed out by FromType, or null.</summary>
        public static Type TypeForName(string name)
        {
            lock (byName)
            {
                return name != null && byName.TryGetValue(name, out var type) ? type : null;
            }
        }

        public override string ToString() => "class " + Name;

        private static string JavaNameOf(Type type)
        {
            foreach (var attribute in type.GetCustomAttributes(false))
            {
                switch (attribute)
                {
                    case Android.Runtime.RegisterAttribute register when !string.IsNullOrEmpty(register.Name):
                        return register.Name.Replace('/', '.');
                    case Android.App.ServiceAttribute service when !string.IsNullOrEmpty(service.Name):
                        return service.Name;
                    case Android.App.ActivityAttribute activity when !string.IsNullOrEmpty(activity.Name):
                        return activity.Name;
                    case Android.Content.BroadcastReceiverAttribute receiver when !string.IsNullOrEmpty(receiver.Name):
                        return receiver.Name;
                }
            }
            return (type.Namespace ?? "").ToLowerInvariant() + "." + type.Name;
        }
    }

    /// <summary>java.lang.Throwable; bound Java exceptions are .NET exceptions.</summary>
    public class Throwable : System.Exception
    {
        public Throwable() { }
        public Throwable(string message) : base(message) { }
        public Throwable(string message, System.Exception cause) : base(message, cause) { }
    }

    public class Exception : Throwable
    {
        public Exception() { }
        public Exception(string message) : base(message) { }
    }

    public class RuntimeException : Exception
    {
        public RuntimeException() { }
        public RuntimeException(string message) : base(message) { }
    }

    public class IllegalStateException : RuntimeException
    {
        public IllegalStateException() { }
        public IllegalStateException(string message) : base(message) { }
    }

    public class IllegalArgumentException : RuntimeException
    {
        public IllegalArgumentException() { }
        public IllegalArgumentException(string message) : base(message) { }
    }

    public class Error : Throwable
    {
        public Error() { }
        public Error(string message) : base(message) { }
    }

    public class UnsatisfiedLinkError : Error
    {
        public UnsatisfiedLinkError(string message) : base(message) { }
    }

    /// <summary>java.lang.System.</summary>
    public static class JavaSystem
    {
        /// <summary>
        /// Loads lib{name}.so (or the platform's spelling) from the process's library search path, as
        /// System.loadLibrary does; throws UnsatisfiedLinkError when it is not there.
        /// </summary>
        public static void LoadLibrary(string libName)
        {
            foreach (var candidate in new[] { "lib" + libName + ".so", libName, "lib" + libName })
            {
                if (System.Runtime.InteropServices.NativeLibrary.TryLoad(candidate, out _))
                    return;
            }
            throw new UnsatisfiedLinkError("couldn't find \"lib" + libName + ".so\"");
        }

        public static long CurrentTimeMillis() => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
    }

    /// <summary>java.lang.Thread, mapped onto managed threads.</summary>
    public class Thread : Object
    {
        private static readonly ThreadLocal<Thread> current = new ThreadLocal<Thread>(() => new Thread(System.Threading.Thread.CurrentThread));

        private Thread(System.Threading.Thread managed)
        {
            Managed = managed;
        }

        public System.Threading.Thread Managed { get; }

        public string Name => Managed.Name;

        public static IUncaughtExceptionHandler DefaultUncaughtExceptionHandler { get; set; }

        public static Thread CurrentThread() => current.Value;

        /// <summary>Threads are equal when they wrap the same managed thread.</summary>
        public static bool operator ==(Thread a, Thread b) => ReferenceEquals(a, b) || (a is not null && b is not null && a.Managed == b.Managed);

        public static bool operator !=(Thread a, Thread b) => !(a == b);

        public override bool Equals(object obj) => obj is Thread other && other.Managed == Managed;

        public override int GetHashCode() => Managed.GetHashCode();

        public interface IUncaughtExceptionHandler
        {
            void UncaughtException(Thread thread, Throwable ex);
        }
    }
}

namespace Java.IO
{
    public class IOException : Java.Lang.Exception
    {
        public IOException() { }
        public IOException(string message) : base(message) { }
    }
}

namespace Java.Util
{
    /// <summary>java.util.Locale: a language and a country, taken from a .NET culture.</summary>
    public class Locale : Java.Lang.Object
    {
        public Locale(string language, string country = "")
        {
            Language = (language ?? "").ToLowerInvariant();
            Country = (country ?? "").ToUpperInvariant();
        }

        public string Language { get; }

        public string Country { get; }

        public static Locale Default { get; set; } = FromCulture(System.Globalization.CultureInfo.CurrentCulture);

        public static Locale FromCulture(System.Globalization.CultureInfo culture)
        {
            string language = culture.TwoLetterISOLanguageName;
            if (language == "iv")
                language = "en";
            string country = "";
            try
            {
                if (!culture.IsNeutralCulture && culture.Name.Length > 0)
                    country = new System.Globalization.RegionInfo(culture.Name).TwoLetterISORegionName;
            }
            catch (ArgumentException)
            {
            }
            return new Locale(language, country);
        }

        public override string ToString() => Country.Length > 0 ? Language + "_" + Country : Language;
    }
}
