// Stands in for Android.Media, Android.Media.Session, Android.Media.Browse, Android.Service.Media and
// AndroidX.Media.Session of the Android host: the microphone (AudioRecord, fed by the host or silent, paced
// by the clock), the volume (AudioManager), media metadata and playback state, media sessions with their
// controllers, media-button broadcasts, and the media browser protocol between a client (the app itself, or
// a car head unit played by the host) and the app's MediaBrowserService. The host's calls reach the app's
// callbacks on the UI thread.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.Content;
using Android.OS;

namespace Android.Media
{
    public enum Stream
    {
        VoiceCall = 0,
        System = 1,
        Ring = 2,
        Music = 3,
        Alarm = 4,
        Notification = 5,
    }

    [Flags]
    public enum VolumeNotificationFlags
    {
        RemoveSoundAndVibrate = 8,
        ShowUi = 1,
        PlaySound = 4,
    }

    public enum AudioSource
    {
        Default = 0,
        Mic = 1,
    }

    public enum ChannelIn
    {
        Mono = 16,
        Stereo = 12,
    }

    public enum Encoding
    {
        Pcm16bit = 2,
        Pcm8bit = 3,
        PcmFloat = 4,
    }

    public enum RecordState
    {
        Stopped = 1,
        Recording = 3,
    }

    public enum State
    {
        Uninitialized = 0,
        Initialized = 1,
    }

    /// <summary>The device's volume per stream (0 to 15 for music).</summary>
    public class AudioManager : Java.Lang.Object
    {
        private readonly Dictionary<Stream, int> volumes = new Dictionary<Stream, int>();

        /// <summary>True on devices whose volume cannot be changed; the host may set it.</summary>
        public bool IsVolumeFixed { get; set; }

        /// <summary>
        /// Fixed maxima here, 15 for music and 7 for every other stream; the real AudioManager
        /// reports maxima that depend on the device and stream.
        /// </summary>
        public int GetStreamMaxVolume(Stream streamType) => streamType == Stream.Music ? 15 : 7;

        public int GetStreamVolume(Stream streamType)
        {
            lock (volumes)
                return volumes.TryGetValue(streamType, out var volume) ? volume : GetStreamMaxVolume(streamType) / 2;
        }

        /// <summary>
        /// The flags are ignored in this stub, so ShowUi and PlaySound show no volume panel and
        /// play no sound, unlike the real AudioManager. An index out of range is clamped, and a
        /// fixed-volume device silently keeps its volume.
        /// </summary>
        public void SetStreamVolume(Stream streamType, int index, VolumeNotificationFlags flags)
        {
            if (IsVolumeFixed)
                return;
            lock (volumes)
                volumes[streamType] = Math.Clamp(index, 0, GetStreamMaxVolume(streamType));
        }
    }

    /// <summary>
    /// The device's microphone. The host may queue samples (what the room sounds like); reads take queued
    /// samples first and silence after them.
    /// </summary>
    public static class Microphone
    {
        private static readonly Queue<short> samples = new Queue<short>();

        public static void Feed(IEnumerable<short> pcm16)
        {
            lock (samples)
            {
                foreach (var sample in pcm16)
                    samples.Enqueue(sample);
            }
        }

        internal static int Take(short[] buffer, int offset, int count)
        {
            lock (samples)
            {
                for (int i = 0; i < count; i++)
                    buffer[offset + i] = samples.Count > 0 ? samples.Dequeue() : (short)0;
            }
            return count;
        }
    }

    /// <summary>Records from the microphone; a read of N samples takes the time N samples last.</summary>
    public class AudioRecord : Java.Lang.Object
    {
        private readonly int sampleRate;

        /// <summary>
        /// The audio source and encoding are ignored in this stub, and the buffer size only has to
        /// be positive. The real AudioRecord checks the buffer size against the device's minimum
        /// and leaves the recorder uninitialized when it is too small.
        /// </summary>
        public AudioRecord(AudioSource audioSource, int sampleRateInHz, ChannelIn channelConfig, Encoding audioFormat, int bufferSizeInBytes)
        {
            sampleRate = sampleRateInHz;
            ChannelCount = channelConfig == ChannelIn.Stereo ? 2 : 1;
            State = sampleRateInHz > 0 && bufferSizeInBytes > 0 ? State.Initialized : State.Uninitialized;
        }

        public int ChannelCount { get; }

        public State State { get; private set; }

        public RecordState RecordingState { get; private set; } = RecordState.Stopped;

        public void StartRecording()
        {
            if (State != State.Initialized)
                throw new Java.Lang.IllegalStateException("startRecording() called on an uninitialized AudioRecord.");
            RecordingState = RecordState.Recording;
        }

        /// <summary>
        /// No bounds check on the offset and size in this stub, so a range outside the array makes
        /// the indexing throw. The real AudioRecord returns ERROR_BAD_VALUE (-2) instead. Data is
        /// always 16-bit here, whatever encoding was given. The sleep paces reads: 1600 shorts of
        /// mono at 16000 Hz wait 100 ms.
        /// </summary>
        public int Read(short[] audioData, int offsetInShorts, int sizeInShorts)
        {
            if (State != State.Initialized)
                return -3; // ERROR_INVALID_OPERATION
            if (RecordingState != RecordState.Recording)
                return 0;
            Thread.Sleep((int)(1000L * sizeInShorts / ChannelCount / sampleRate));
            return Microphone.Take(audioData, offsetInShorts, sizeInShorts);
        }

        public void Stop()
        {
            if (State != State.Initialized)
                throw new Java.Lang.IllegalStateException("stop() called on an uninitialized AudioRecord.");
            RecordingState = RecordState.Stopped;
        }

        public void Release()
        {
            RecordingState = RecordState.Stopped;
            State = State.Uninitialized;
        }
    }

    /// <summary>What is playing: title, artist, album, art, duration...</summary>
    public class MediaMetadata : Java.Lang.Object
    {
        public const string MetadataKeyTitle = "android.media.metadata.TITLE";
        public const string MetadataKeyArtist = "android.media.metadata.ARTIST";
        public const string MetadataKeyAlbum = "android.media.metadata.ALBUM";
        public const string MetadataKeyAlbumArtist = "android.media.metadata.ALBUM_ARTIST";
        public const string MetadataKeyAlbumArt = "android.media.metadata.ALBUM_ART";
        public const string MetadataKeyDuration = "android.media.metadata.DURATION";
        public const string MetadataKeyMediaId = "android.media.metadata.MEDIA_ID";
        public const string MetadataKeyDisplayTitle = "android.media.metadata.DISPLAY_TITLE";

        private readonly Bundle values;

        private MediaMetadata(Bundle values)
        {
            this.values = values;
        }

        public ICollection<string> KeySet() => values.KeySet();

        public bool ContainsKey(string key) => values.ContainsKey(key);

        public string GetString(string key) => values.GetString(key);

        public long GetLong(string key) => values.GetLong(key);

        public Android.Graphics.Bitmap GetBitmap(string key) => values.GetParcelable(key) as Android.Graphics.Bitmap;

        public override string ToString() => GetString(MetadataKeyTitle) + " / " + GetString(MetadataKeyArtist) + " / " + GetString(MetadataKeyAlbumArtist);

        public class Builder : Java.Lang.Object
        {
            private readonly Bundle values = new Bundle();

            public Builder PutString(string key, string value)
            {
                values.PutString(key, value);
                return this;
            }

            public Builder PutLong(string key, long value)
            {
                values.PutLong(key, value);
                return this;
            }

            public Builder PutBitmap(string key, Android.Graphics.Bitmap value)
            {
                values.PutParcelable(key, value);
                return this;
            }

            /// <summary>A snapshot: later puts on the builder do not change metadata already built.</summary>
            public MediaMetadata Build() => new MediaMetadata(new Bundle(values));
        }
    }

    /// <summary>A browsable or playable item's description.</summary>
    public class MediaDescription : Java.Lang.Object
    {
        private MediaDescription() { }

        public string MediaId { get; private set; }
        public string Title { get; private set; }
        public string Subtitle { get; private set; }
        public Android.Graphics.Bitmap IconBitmap { get; private set; }
        public Android.Net.Uri IconUri { get; private set; }

        public override string ToString() => Title + (string.IsNullOrEmpty(Subtitle) ? "" : ", " + Subtitle);

        public class Builder : Java.Lang.Object
        {
            private readonly MediaDescription description = new MediaDescription();

            public Builder SetMediaId(string mediaId) { description.MediaId = mediaId; return this; }
            public Builder SetTitle(string title) { description.Title = title; return this; }
            public Builder SetSubtitle(string subtitle) { description.Subtitle = subtitle; return this; }
            public Builder SetIconBitmap(Android.Graphics.Bitmap icon) { description.IconBitmap = icon; return this; }
            public Builder SetIconUri(Android.Net.Uri iconUri) { description.IconUri = iconUri; return this; }

            public MediaDescription Build() => new MediaDescription
            {
                MediaId = description.MediaId,
                Title = description.Title,
                Subtitle = description.Subtitle,
                IconBitmap = description.IconBitmap,
                IconUri = description.IconUri,
            };
        }
    }

    /// <summary>Runs what the host asks of the app on the UI thread: now when called on it, else posted.</summary>
    internal static class UiThread
    {
        public static void Run(Action action)
        {
            if (Looper.MainLooper.IsCurrentThread)
                action();
            else
                new Handler(Looper.MainLooper).Post(action);
        }
    }
}

namespace Android.Media.Session
{
    [Flags]
    public enum MediaSessionFlags
    {
        HandlesMediaButtons = 1,
        HandlesTransportControls = 2,
    }

    public enum PlaybackStateCode
    {
        None = 0,
        Stopped = 1,
        Paused = 2,
        Playing = 3,
        FastForwarding = 4,
        Rewinding = 5,
        Buffering = 6,
        Error = 7,
        Connecting = 8,
        SkippingToPrevious = 9,
        SkippingToNext = 10,
    }

    /// <summary>The state of playback: state code, position, speed, allowed actions and custom buttons.</summary>
    public class PlaybackState : Java.Lang.Object
    {
        public const long ActionStop = 1L;
        public const long ActionPause = 2L;
        public const long ActionPlay = 4L;
        public const long ActionRewind = 8L;
        public const long ActionSkipToPrevious = 16L;
        public const long ActionSkipToNext = 32L;
        public const long ActionFastForward = 64L;
        public const long ActionPlayPause = 512L;
        public const long ActionPlayFromMediaId = 1024L;
        public const long ActionPlayFromSearch = 2048L;

        private PlaybackState() { }

        public PlaybackStateCode State { get; private set; }
        public long Position { get; private set; }
        public float PlaybackSpeed { get; private set; }
        public long Actions { get; private set; }
        public string ErrorMessage { get; private set; }
        public IList<CustomAction> CustomActions { get; private set; }

        public override string ToString() => "PlaybackState {state=" + State + ", position=" + Position + ", actions=" + Actions + ", custom actions=[" + string.Join(", ", CustomActions.Select(a => a.Action)) + "]" + (ErrorMessage != null ? ", error=" + ErrorMessage : "") + "}";

        public class Builder : Java.Lang.Object
        {
            private readonly List<CustomAction> customActions = new List<CustomAction>();
            private PlaybackStateCode state;
            private long position;
            private float speed;
            private long actions;
            private string errorMessage;

            public Builder SetState(PlaybackStateCode state, long position, float playbackSpeed)
            {
                this.state = state;
                this.position = position;
                speed = playbackSpeed;
                return this;
            }

            public Builder SetActions(long actions)
            {
                this.actions = actions;
                return this;
            }

            public Builder SetErrorMessage(string error)
            {
                errorMessage = error;
                return this;
            }

            public Builder AddCustomAction(string action, string name, int icon)
            {
                customActions.Add(new CustomAction(action, name, icon));
                return this;
            }

            public PlaybackState Build() => new PlaybackState
            {
                State = state,
                Position = position,
                PlaybackSpeed = speed,
                Actions = actions,
                ErrorMessage = errorMessage,
                CustomActions = customActions.ToList(),
            };
        }

        public class CustomAction : Java.Lang.Object
        {
            internal CustomAction(string action, string name, int icon)
            {
                Action = action;
                Name = name;
                Icon = icon;
            }

            public string Action { get; }
            public string Name { get; }
            public int Icon { get; }
        }
    }

    /// <summary>
    /// The app's media session: it publishes metadata and playback state, and its callback receives the
    /// transport controls of every controller (notification, car, assistant, headset buttons).
    /// </summary>
    public class MediaSession : Java.Lang.Object
    {
        private static readonly List<MediaSession> sessions = new List<MediaSession>();
        private Callback callback;

        /// <summary>
        /// No check on the context or tag in this stub. The real MediaSession throws
        /// IllegalArgumentException when the tag is null or empty.
        /// </summary>
        public MediaSession(Context context, string tag)
        {
            Context = context;
            Tag = tag;
            SessionToken = new Token(this);
            lock (sessions)
                sessions.Add(this);
        }

        public Context Context { get; }
        public string Tag { get; }
        public Token SessionToken { get; }
        public bool Active { get; set; }
        public MediaSessionFlags Flags { get; private set; }
        public MediaMetadata Metadata { get; private set; }
        public PlaybackState PlaybackState { get; private set; }
        public Android.App.PendingIntent MediaButtonReceiver { get; private set; }
        public bool IsReleased { get; private set; }

        public MediaController Controller => new MediaController(Context, SessionToken);

        /// <summary>The sessions that exist and were not released, newest last.</summary>
        public static IReadOnlyList<MediaSession> Sessions
        {
            get { lock (sessions) return sessions.ToList(); }
        }

        public event EventHandler Changed;

        public void SetFlags(MediaSessionFlags flags) => Flags = flags;

        /// <summary>
        /// Takes no Handler in this stub; callbacks always run on the UI thread.
        /// </summary>
        public void SetCallback(Callback newCallback) => callback = newCallback;

        public void SetMediaButtonReceiver(Android.App.PendingIntent receiver) => MediaButtonReceiver = receiver;

        public void SetMetadata(MediaMetadata metadata)
        {
            Metadata = metadata;
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public void SetPlaybackState(PlaybackState state)
        {
            PlaybackState = state;
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public void Release()
        {
            IsReleased = true;
            Active = false;
            lock (sessions)
                sessions.Remove(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && !IsReleased)
                Release();
            base.Dispose(disposing);
        }

        internal void Dispatch(Action<Callback> call)
        {
            var target = callback;
            if (target != null && !IsReleased)
                Android.Media.UiThread.Run(() => call(target));
        }

        /// <summary>A media-button intent for this session (from a headset, a notification button...).</summary>
        internal void DispatchMediaButton(Intent intent) => Dispatch(c => c.OnMediaButtonEvent(intent));

        /// <summary>What the app does when a controller asks; the base class maps media keys to these calls.</summary>
        public abstract class Callback : Java.Lang.Object
        {
            internal MediaSession Session { get; set; }

            public virtual void OnPlay() { }
            public virtual void OnPause() { }
            public virtual void OnStop() { }
            public virtual void OnSkipToNext() { }
            public virtual void OnSkipToPrevious() { }
            public virtual void OnPlayFromMediaId(string mediaId, Bundle extras) { }
            public virtual void OnPlayFromSearch(string query, Bundle extras) { }
            public virtual void OnCustomAction(string action, Bundle extras) { }
            public virtual void OnSeekTo(long pos) { }

            /// <summary>Maps the key of a media-button intent to the matching call; true when it was a media key.</summary>
            public virtual bool OnMediaButtonEvent(Intent mediaButtonIntent)
            {
                if (mediaButtonIntent?.Action != Intent.ActionMediaButton)
                    return false;
                if (!(mediaButtonIntent.GetParcelableExtra(Android.Views.KeyEvent.ExtraKeyEvent) is Android.Views.KeyEvent key) || key.Action != Android.Views.KeyEventActions.Down)
                    return false;
                var state = MediaSession.Sessions.FirstOrDefault(s => s.callback == this)?.PlaybackState?.State;
                switch (key.KeyCode)
                {
                    case Android.Views.Keycode.MediaPlay:
                        OnPlay();
                        return true;
                    case Android.Views.Keycode.MediaPause:
                        OnPause();
                        return true;
                    case Android.Views.Keycode.MediaStop:
                        OnStop();
                        return true;
                    case Android.Views.Keycode.MediaNext:
                        OnSkipToNext();
                        return true;
                    case Android.Views.Keycode.MediaPrevious:
                        OnSkipToPrevious();
                        return true;
                    case Android.Views.Keycode.MediaPlayPause:
                    // Each press toggles here, so a double press of the headset key plays and then
                    // pauses. In the real Callback, a double press can skip to the next item.
                    case Android.Views.Keycode.Headsethook:
                        if (state == PlaybackStateCode.Playing || state == PlaybackStateCode.Buffering)
                            OnPause();
                        else
                            OnPlay();
                        return true;
                    default:
                        return false;
                }
            }
        }

        /// <summary>Identifies a session to controllers and browsers.</summary>
        public sealed class Token : Java.Lang.Object
        {
            internal Token(MediaSession session)
            {
                Session = session;
            }

            internal MediaSession Session { get; }
        }
    }

    /// <summary>A controller of a session: reads its state and sends it transport controls.</summary>
    public class MediaController : Java.Lang.Object
    {
        private readonly MediaSession session;

        public MediaController(Context context, MediaSession.Token token)
        {
            session = token?.Session ?? throw new ArgumentNullException(nameof(token));
            TransportControls = new TransportControlsImpl(session);
        }

        public MediaMetadata Metadata => session.Metadata;

        public PlaybackState PlaybackState => session.PlaybackState;

        public TransportControlsImpl TransportControls { get; }

        /// <summary>Sends a media key to the session, as a headset or the car's buttons do.</summary>
        public bool DispatchMediaButtonEvent(Android.Views.KeyEvent keyEvent)
        {
            var intent = new Intent(Intent.ActionMediaButton);
            intent.PutExtra(Android.Views.KeyEvent.ExtraKeyEvent, keyEvent);
            session.DispatchMediaButton(intent);
            return true;
        }

        public class TransportControlsImpl : Java.Lang.Object
        {
            private readonly MediaSession session;

            internal TransportControlsImpl(MediaSession session)
            {
                this.session = session;
            }

            public void Play() => session.Dispatch(c => c.OnPlay());
            public void Pause() => session.Dispatch(c => c.OnPause());
            public void Stop() => session.Dispatch(c => c.OnStop());
            public void SkipToNext() => session.Dispatch(c => c.OnSkipToNext());
            public void SkipToPrevious() => session.Dispatch(c => c.OnSkipToPrevious());
            public void SeekTo(long pos) => session.Dispatch(c => c.OnSeekTo(pos));
            public void PlayFromMediaId(string mediaId, Bundle extras) => session.Dispatch(c => c.OnPlayFromMediaId(mediaId, extras));
            public void PlayFromSearch(string query, Bundle extras) => session.Dispatch(c => c.OnPlayFromSearch(query, extras));
            public void SendCustomAction(string action, Bundle args) => session.Dispatch(c => c.OnCustomAction(action, args));
        }
    }
}

namespace Android.Media.Browse
{
    [Flags]
    public enum MediaItemFlags
    {
        Browsable = 1,
        Playable = 2,
    }

    /// <summary>
    /// A client of a MediaBrowserService: connects to the service named by its component, gets its root and
    /// session token, and loads children. The client's package is the package of the context given.
    /// </summary>
    public class MediaBrowser : Java.Lang.Object
    {
        private readonly Context context;
        private readonly ComponentName serviceComponent;
        private readonly ConnectionCallback callback;
        private readonly Bundle rootHints;
        private Android.Service.Media.MediaBrowserService service;

        /// <summary>
        /// No null checks in this stub. The real MediaBrowser throws IllegalArgumentException when
        /// the context, service component or connection callback is null.
        /// </summary>
        public MediaBrowser(Context context, ComponentName serviceComponent, ConnectionCallback callback, Bundle rootHints)
        {
            this.context = context;
            this.serviceComponent = serviceComponent;
            this.callback = callback;
            this.rootHints = rootHints;
        }

        public bool IsConnected { get; private set; }

        public string Root { get; private set; }

        public Bundle Extras { get; private set; }

        public Android.Media.Session.MediaSession.Token SessionToken { get; private set; }

        /// <summary>Binds to the service (creating it if needed) and asks it for a root for this client.</summary>
        public void Connect()
        {
            if (service != null)
                throw new Java.Lang.IllegalStateException("connect() called while not disconnected");
            var host = HostContext.ForPackage(serviceComponent.PackageName);
            var type = serviceComponent.ComponentType;
            if (host == null || type == null)
            {
                Android.Media.UiThread.Run(() => callback?.OnConnectionFailed());
                return;
            }
            Android.Media.UiThread.Run(() =>
            {
                service = (Android.Service.Media.MediaBrowserService)host.GetOrCreateService(type);
                service.BoundClients++;
                // The uid is made up from the package name's hash, so it falls between 10000 and
                // 19999. On a device it is the client's real Linux uid.
                var root = service.OnGetRoot(context.PackageName, 10000 + Math.Abs(context.PackageName.GetHashCode() % 10000), rootHints);
                if (root == null)
                {
                    Unbind();
                    callback?.OnConnectionFailed();
                    return;
                }
                Root = root.RootId;
                Extras = root.Extras;
                SessionToken = service.SessionToken;
                IsConnected = true;
                callback?.OnConnected();
            });
        }

        /// <summary>
        /// Never calls OnConnectionSuspended in this stub.
        /// </summary>
        public void Disconnect()
        {
            IsConnected = false;
            Unbind();
        }

        /// <summary>Loads the children of an item; the callback gets them when the service sends its result.</summary>
        public void Subscribe(string parentId, SubscriptionCallback subscriptionCallback)
        {
            if (!IsConnected)
                throw new Java.Lang.IllegalStateException("subscribe() called while not connected");
            Android.Media.UiThread.Run(() => service.LoadChildren(parentId, items =>
            {
                if (items == null)
                    subscriptionCallback.OnError(parentId);
                else
                    subscriptionCallback.OnChildrenLoaded(parentId, items);
            }));
        }

        private void Unbind()
        {
            var bound = service;
            service = null;
            if (bound == null)
                return;
            bound.BoundClients--;
            (bound.BaseContext as HostContext)?.ServiceMayStop(bound);
        }

        public class MediaItem : Java.Lang.Object
        {
            public MediaItem(MediaDescription description, MediaItemFlags flags)
            {
                Description = description;
                Flags = flags;
            }

            public MediaDescription Description { get; }
            public MediaItemFlags Flags { get; }
            public string MediaId => Description?.MediaId;
            public bool IsBrowsable => Flags.HasFlag(MediaItemFlags.Browsable);
            public bool IsPlayable => Flags.HasFlag(MediaItemFlags.Playable);

            public override string ToString() => (IsPlayable ? "[play] " : "[open] ") + Description;
        }

        public abstract class ConnectionCallback : Java.Lang.Object
        {
            public virtual void OnConnected() { }
            public virtual void OnConnectionFailed() { }
            public virtual void OnConnectionSuspended() { }
        }

        public abstract class SubscriptionCallback : Java.Lang.Object
        {
            public virtual void OnChildrenLoaded(string parentId, IList<MediaItem> children) { }
            public virtual void OnError(string parentId) { }
        }
    }
}

namespace Android.Service.Media
{
    /// <summary>A service that lets media browsers (a car, a watch, the app itself) browse the app's media.</summary>
    public abstract class MediaBrowserService : Android.App.Service
    {
        private Android.Media.Session.MediaSession.Token sessionToken;

        protected MediaBrowserService() { }

        protected MediaBrowserService(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Android.Media.Session.MediaSession.Token SessionToken
        {
            get => sessionToken;
            set
            {
                if (value == null)
                    throw new Java.Lang.IllegalArgumentException("Session token may not be null.");
                if (sessionToken != null)
                    throw new Java.Lang.IllegalStateException("The session token has already been set.");
                sessionToken = value;
            }
        }

        public abstract BrowserRoot OnGetRoot(string clientPackageName, int clientUid, Bundle rootHints);

        public abstract void OnLoadChildren(string parentId, Result result);

        internal void LoadChildren(string parentId, Action<IList<Android.Media.Browse.MediaBrowser.MediaItem>> deliver)
        {
            var result = new Result(deliver);
            OnLoadChildren(parentId, result);
            if (!result.IsDetached && !result.IsSent)
                throw new Java.Lang.IllegalStateException("onLoadChildren must call detach() or sendResult() before returning for package=" + PackageName + " id=" + parentId);
        }

        public sealed class BrowserRoot : Java.Lang.Object
        {
            public BrowserRoot(string rootId, Bundle extras)
            {
                RootId = rootId ?? throw new Java.Lang.IllegalArgumentException("The root id in BrowserRoot cannot be null.");
                Extras = extras;
            }

            public string RootId { get; }
            public Bundle Extras { get; }
        }

        /// <summary>The answer to a load: sent now, or detached and sent later, exactly once.</summary>
        public sealed class Result : Java.Lang.Object
        {
            private readonly Action<IList<Android.Media.Browse.MediaBrowser.MediaItem>> deliver;

            internal Result(Action<IList<Android.Media.Browse.MediaBrowser.MediaItem>> deliver)
            {
                this.deliver = deliver;
            }

            public bool IsDetached { get; private set; }
            public bool IsSent { get; private set; }

            public void Detach()
            {
                if (IsDetached)
                    throw new Java.Lang.IllegalStateException("detach() called when detach() had already been called");
                if (IsSent)
                    throw new Java.Lang.IllegalStateException("detach() called when sendResult() had already been called");
                IsDetached = true;
            }

            public void SendResult(IList<Android.Media.Browse.MediaBrowser.MediaItem> result)
            {
                if (IsSent)
                    throw new Java.Lang.IllegalStateException("sendResult() called twice");
                IsSent = true;
                Android.Media.UiThread.Run(() => deliver(result));
            }
        }
    }
}

namespace AndroidX.Media.Session
{
    /// <summary>
    /// Receives media-button broadcasts (headset keys, notification buttons) and hands them to the media
    /// session whose media button receiver is this receiver's component, else to the newest active session.
    /// </summary>
    public class MediaButtonReceiver : BroadcastReceiver
    {
        /// <summary>
        /// The real AndroidX MediaButtonReceiver does not call a session directly. It forwards the
        /// intent to the app's service that handles media buttons, or to its media browser service,
        /// and throws IllegalStateException when the app has neither. This stub instead hands the
        /// key to a live session right away. It picks the newest session whose media button
        /// receiver names this class, else the newest active one, and drops the key when there is
        /// none.
        /// </summary>
        public override void OnReceive(Context context, Intent intent)
        {
            if (intent?.Action != Intent.ActionMediaButton)
                return;
            string myClass = Java.Lang.Class.FromType(GetType()).Name;
            var sessions = Android.Media.Session.MediaSession.Sessions;
            var session = sessions.LastOrDefault(s => s.MediaButtonReceiver?.Intent.Component?.ClassName == myClass)
                ?? sessions.LastOrDefault(s => s.Active);
            session?.DispatchMediaButton(intent);
        }
    }
}
