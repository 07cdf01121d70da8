// Stands in for the Facebook SDK of the Android host (Com.Facebook, Com.Facebook.Login,
// Com.Facebook.Appevents). There is no Facebook app or account on this device: a sign-in finds no account
// and says so through the login callback's error, and no access token ever exists.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;

namespace Com.Facebook
{
    public class FacebookException : Java.Lang.RuntimeException
    {
        public FacebookException(string message) : base(message) { }
    }

    public interface IFacebookCallback
    {
        void OnCancel();
        void OnError(FacebookException error);
        void OnSuccess(Java.Lang.Object result);
    }

    /// <summary>Routes activity results of Facebook screens to the callbacks registered for them.</summary>
    public interface ICallbackManager
    {
        bool OnActivityResult(int requestCode, int resultCode, Android.Content.Intent data);
    }

    public static class CallbackManagerFactory
    {
        public static ICallbackManager Create() => new CallbackManager();
    }

    internal sealed class CallbackManager : Java.Lang.Object, ICallbackManager
    {
        /// <summary>The request code of Facebook's login screen.</summary>
        internal const int LoginRequestCode = 64206;

        internal IFacebookCallback LoginCallback { get; set; }

        public bool OnActivityResult(int requestCode, int resultCode, Android.Content.Intent data)
        {
            if (requestCode != LoginRequestCode || LoginCallback == null)
                return false;
            if (resultCode == (int)Android.App.Result.Canceled)
                LoginCallback.OnCancel();
            else
                LoginCallback.OnError(new FacebookException(data?.GetStringExtra("error") ?? "Unexpected login result"));
            return true;
        }
    }

    /// <summary>A Facebook access token; none exists on this device.</summary>
    public class AccessToken : Java.Lang.Object
    {
        public AccessToken(string token, IEnumerable<string> permissions)
        {
            Token = token;
            Permissions = permissions.ToList();
        }

        public static AccessToken CurrentAccessToken { get; internal set; }

        public string Token { get; }

        public ICollection<string> Permissions { get; }
    }
}

namespace Com.Facebook.Login
{
    public class LoginManager : Java.Lang.Object
    {
        private LoginManager() { }

        public static LoginManager Instance { get; } = new LoginManager();

        public void RegisterCallback(Com.Facebook.ICallbackManager callbackManager, Com.Facebook.IFacebookCallback callback)
        {
            if (callbackManager is Com.Facebook.CallbackManager manager)
                manager.LoginCallback = callback;
        }

        /// <summary>
        /// Opens Facebook's login screen. Neither the Facebook app nor an account is on this device, so the
        /// screen ends at once with an error, delivered to the activity's result, as Android would.
        /// </summary>
        public void LogInWithReadPermissions(Android.App.Activity activity, IEnumerable<string> permissions)
        {
            var data = new Android.Content.Intent().PutExtra("error", "Facebook sign-in found no Facebook account on this device");
            new Handler(Looper.MainLooper).Post(() => Android.App.Instrumentation.CallActivityOnActivityResult(activity, Com.Facebook.CallbackManager.LoginRequestCode, Android.App.Result.Ok, data));
        }

        public void LogOut() => Com.Facebook.AccessToken.CurrentAccessToken = null;
    }
}

namespace Com.Facebook.Appevents
{
    public static class AppEventsLogger
    {
        /// <summary>Counts app activations; nothing is sent anywhere.</summary>
        public static int Activations { get; private set; }

        public static void ActivateApp(Android.App.Application application) => Activations++;
    }
}
