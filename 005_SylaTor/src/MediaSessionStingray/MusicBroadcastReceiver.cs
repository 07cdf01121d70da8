/*
 * Declares the app's receiver for media button intents, with all handling inherited from AndroidX
 * MediaButtonReceiver.
 */
using AndroidX.Media.Session;
using Android.Content;
using Android.App;

namespace SylaTor.MediaSessionStingray
{
    [BroadcastReceiver(Name = "galaxie.android.MediaSession.MusicBroadcastReceiver"), IntentFilter(new string[] { Intent.ActionMediaButton })]
    public class MusicBroadcastReceiver : MediaButtonReceiver
    {

    }
}
