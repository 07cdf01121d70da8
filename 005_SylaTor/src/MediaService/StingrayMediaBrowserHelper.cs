/*
 * Binds this app to its own StingrayMediaBrowserService through an Android MediaBrowser. OnStart
 * creates and connects the browser once, and OnStop disconnects and drops it, so a later OnStart
 * makes a fresh connection.
 */
using Android.Content;
using Android.Media.Browse;
using Android.Runtime;
using SylaTor.MediaSessionStingray;

namespace SylaTor.MediaService
{
    //This will try to connect to our service
    internal class StingrayMediaBrowserHelper
    {
        private readonly Context context;
        private readonly MediaBrowserConnectionCallback mediaBrowserConnectionCallback;
        private MediaBrowser mediaBrowser;

        public StingrayMediaBrowserHelper(Context context)
        {
            this.context = context;
            mediaBrowserConnectionCallback = new MediaBrowserConnectionCallback();
        }

        public void OnStart()
        {
            // Repeated OnStart calls without an OnStop in between do nothing, keeping a single
            // connection.
            if (mediaBrowser == null)
            {
                mediaBrowser
                    = new MediaBrowser(
                        context,
                        new ComponentName(
                            context,
                            global::Java.Lang.Class.FromType(typeof(StingrayMediaBrowserService)).Name
                        ),
                        mediaBrowserConnectionCallback,
                        null
                    );

                 mediaBrowser.Connect();
            }
        }

        public void OnStop()
        {
            if (mediaBrowser != null)
            {
                mediaBrowser.Disconnect();
                // Cleared so the next OnStart builds a new browser instead of reusing the
                // disconnected one.
                mediaBrowser = null;
            }
        }

        private class MediaBrowserConnectionCallback : MediaBrowser.ConnectionCallback
        {
            /// <summary>
            /// The connection result arrives here but triggers no further action.
            /// </summary>
            public override void OnConnected()
            {
            }
        }
    }
}
