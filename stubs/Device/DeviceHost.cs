// Stands in for the Android system on a device running one app: it creates the app's Application and launcher
// activity by type, as the system does from the manifest, calls their lifecycle, and runs the main looper's UI thread
// queue, with awaits coming back to that queue as on the device. The screen is read from the visible layers of the
// framework (texts, [buttons], {fields}); a touch is a tap on an element found by its text, typing into a field, or
// the back key, a swipe is a finger's touches and fling on the gesture recognizer that holds an element found by its
// text. The host's own parts: intents from outside (links), the voice assistant, media keys, the system's media
// controls and the app's notification buttons, the car host, permission answers, the camera and the time picker,
// leaving the app and coming back.
using System;
using System.Collections.Generic;
using System.Globalization;
using Stopwatch = System.Diagnostics.Stopwatch;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Media.Browse;
using Android.Media.Session;
using Android.OS;
using Android.Views;
using Stingray.UI.Core.API.Service;
using Stingray.UI.Gesture;
using Stingray.UI.Graphic;
using Stingray.UI.Widget;

namespace Device
{
	public sealed class DeviceHost
	{
		public const string CarHostPackage = "com.google.android.projection.gearhead";
		/// <summary>The app's media browser service, as its manifest names it.</summary>
		public const string MediaServiceTypeName = "SylaTor.MediaService.StingrayMediaBrowserService, SylaTor";
		/// <summary>How long the host waits for the app to answer (a car connection or list, a picker, a permission request).</summary>
		public static readonly TimeSpan HostWait = TimeSpan.FromSeconds(30);
		/// <summary>A swipe's speed across the screen, in pixels a second.</summary>
		private const float SwipeSpeed = 3000;
		/// <summary>How far a swipe's finger moves before it flings, in pixels.</summary>
		private const float SwipeDistance = 100;
		private MediaBrowser car;
		private IList<MediaBrowser.MediaItem> carList;

		public DeviceHost(string packageName)
		{
			Host = new HostContext(packageName);
		}

		public HostContext Host { get; }

		public Application Application { get; private set; }

		public Activity Activity { get; private set; }

		public ILayerService Layers => ServiceLocator.GetService<ILayerService>();

		/// <summary>The type named as in a manifest ("Namespace.Class, Assembly"), or null when it can't be loaded.</summary>
		public static Type FindType(string assemblyQualifiedName)
		{
			try
			{
				return System.Type.GetType(assemblyQualifiedName, false);
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>Starts the app as the launcher does: the application, then the activity through create, start and resume.</summary>
		public void Launch(Type applicationType, Type activityType)
		{
			OnUiThread(() =>
			{
				Application = Instrumentation.NewApplication(applicationType, Host);
				Instrumentation.CallApplicationOnCreate(Application);
				Activity = Instrumentation.NewActivity(activityType, Application, new Intent(Intent.ActionMain));
				Instrumentation.CallActivityOnCreate(Activity, null);
				Instrumentation.CallActivityOnStart(Activity);
				Instrumentation.CallActivityOnResume(Activity);
			});
		}

		/// <summary>Runs on the calling thread (the UI thread) what is due in the main looper's queue.</summary>
		public int RunPending()
		{
			int count = 0;
			OnUiThread(() => count = Looper.MainLooper.RunPending());
			return count;
		}

		/// <summary>Runs the UI queue until the condition holds or the timeout passes; true when it held.</summary>
		public bool RunUntil(Func<bool> condition, TimeSpan timeout)
		{
			var watch = Stopwatch.StartNew();
			while (true)
			{
				RunPending();
				bool held = false;
				OnUiThread(() => held = condition());
				if (held)
					return true;
				if (watch.Elapsed > timeout)
					return false;
				Thread.Sleep(10);
			}
		}

		/// <summary>The screen as lines: visible texts, [buttons] and {fields: values}, bottom layer first.</summary>
		public IList<string> Screen()
		{
			IList<string> lines = null;
			OnUiThread(() => lines = ScreenReader.Describe(Layers));
			return lines;
		}

		public bool Tap(string text)
		{
			bool done = false;
			OnUiThread(() => done = ScreenReader.Tap(Layers, text));
			return done;
		}

		/// <summary>"field text": the field is the longest leading part naming a visible field (its hint, label or text).</summary>
		public bool Type(string fieldAndText)
		{
			bool done = false;
			OnUiThread(() =>
			{
				string name = ScreenReader.VisibleLayers(Layers).SelectMany(UIElementTree.Visible).OfType<IEditTextElement>()
					.SelectMany(f => new[] { f.Hint, f.AccessibilityLabel, f.Text })
					.Where(n => !string.IsNullOrEmpty(n) && (fieldAndText.StartsWith(n + " ", StringComparison.OrdinalIgnoreCase) || fieldAndText.Equals(n, StringComparison.OrdinalIgnoreCase)))
					.OrderByDescending(n => n.Length)
					.FirstOrDefault();
				if (name != null)
					done = ScreenReader.Type(Layers, name, fieldAndText.Length > name.Length ? fieldAndText.Substring(name.Length + 1) : "");
			});
			return done;
		}

		public void Back() => OnUiThread(() => Activity.OnBackPressed());

		/// <summary>
		/// "text left|right|up|down": the user swipes on the element showing the text, as a finger does on Android: the
		/// live, enabled gesture recognizer whose view holds (or is) it gets a touch down on the element, a move in the
		/// swipe's direction, a fling (a swipe to the right or down moves the finger with a positive speed) and the touch
		/// up. False when no such element shows.
		/// </summary>
		public bool Swipe(string textAndDirection)
		{
			int space = textAndDirection.LastIndexOf(' ');
			string direction = textAndDirection.Substring(space + 1).ToLowerInvariant();
			float dx = direction == "right" ? 1 : direction == "left" ? -1 : 0, dy = direction == "down" ? 1 : direction == "up" ? -1 : 0;
			if (space < 0 || dx == 0 && dy == 0)
				return false;
			string text = textAndDirection.Substring(0, space).Trim();
			bool done = false;
			OnUiThread(() =>
			{
				var recognizers = GestureRecognizer.Live.Where(r => r.Enabled && r.View != null).ToList();
				var (element, recognizer) = ScreenReader.VisibleLayers(Layers).Reverse().SelectMany(UIElementTree.Visible)
					.Where(e => string.Equals(ScreenReader.Label(e), text, StringComparison.OrdinalIgnoreCase))
					.Select(e => (element: e, recognizer: Ancestors(e).Select(v => recognizers.FirstOrDefault(r => r.View == v)).FirstOrDefault(r => r != null)))
					.FirstOrDefault(f => f.recognizer != null);
				if (recognizer == null)
					return;
				var down = element.ConvertPointToView(new Point(element.Width / 2f, element.Height / 2f), recognizer.View);
				var up = new Point(down.X + dx * SwipeDistance, down.Y + dy * SwipeDistance);
				recognizer.Touch(TouchEventType.Down, down);
				recognizer.Touch(TouchEventType.Move, up);
				recognizer.Fling(dx * SwipeSpeed, dy * SwipeSpeed);
				recognizer.Touch(TouchEventType.Up, up);
				done = true;
			});
			return done;
		}

		/// <summary>The element and the containers that hold it, innermost first.</summary>
		private static IEnumerable<IUIElement> Ancestors(IUIElement element)
		{
			for (IUIElement e = element; e != null; e = e.Parent)
				yield return e;
		}

		public int Scroll()
		{
			int lists = 0;
			OnUiThread(() => lists = ScreenReader.ScrollToEnd(Layers));
			return lists;
		}

		/// <summary>A link opened outside the app: the system hands it to the activity as a VIEW intent; false when no filter of the activity takes it.</summary>
		public bool OpenLink(string link) => NewIntent(new Intent(Intent.ActionView, Android.Net.Uri.Parse(link)));

		/// <summary>
		/// The voice assistant's search: the spoken words go to the play-from-search of the app's active media session when
		/// it takes transport controls, as the system's assistant does for a media app; with no such session, a
		/// MEDIA_PLAY_FROM_SEARCH intent to the activity with the words as SearchManager.QUERY.
		/// </summary>
		public bool VoiceSearch(string query)
		{
			if (MediaSession.Sessions.LastOrDefault(s => s.Active) is MediaSession session && session.Flags.HasFlag(MediaSessionFlags.HandlesTransportControls))
			{
				var controls = new MediaController(Host, session.SessionToken).TransportControls;
				OnUiThread(() => controls.PlayFromSearch(query, null));
				return true;
			}
			return NewIntent(new Intent(Android.Provider.MediaStore.IntentActionMediaPlayFromSearch).PutExtra("query", query));
		}

		/// <summary>The system delivers an intent to the running activity only when one of its manifest filters takes it.</summary>
		private bool NewIntent(Intent intent)
		{
			bool taken = Activity.GetType().GetCustomAttributes(typeof(IntentFilterAttribute), true).Cast<IntentFilterAttribute>().Any(f => f.Matches(intent));
			if (taken)
				OnUiThread(() => Instrumentation.CallActivityOnNewIntent(Activity, intent));
			return taken;
		}

		/// <summary>A headset key (play, pause, playpause, stop, next, previous): the system sends it to the active media session.</summary>
		public bool PressMediaKey(string key)
		{
			var controller = ActiveSession();
			if (controller == null || !Enum.TryParse("Media" + key, true, out Keycode code))
				return false;
			OnUiThread(() => controller.DispatchMediaButtonEvent(new KeyEvent(KeyEventActions.Down, code)));
			return true;
		}

		/// <summary>
		/// The system's media controls on the active media session: play, pause, stop, next, play MEDIAID, or action NAME (the
		/// custom action its playback state shows under that name, as the notification and the car show it).
		/// </summary>
		public bool MediaControl(string command) => Transport(ActiveSession(), command);

		private MediaController ActiveSession()
			=> MediaSession.Sessions.LastOrDefault(s => s.Active) is MediaSession session ? new MediaController(Host, session.SessionToken) : null;

		private static bool Transport(MediaController controller, string command)
		{
			string[] words = command.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
			var controls = controller?.TransportControls;
			System.Action action = controls == null || words.Length == 0 ? null : words[0].ToLowerInvariant() switch
			{
				"play" when words.Length > 1 => () => controls.PlayFromMediaId(words[1], null),
				"play" => controls.Play,
				"pause" => controls.Pause,
				"stop" => controls.Stop,
				"next" => controls.SkipToNext,
				"action" when words.Length > 1 => controller.PlaybackState?.CustomActions.FirstOrDefault(a => string.Equals(a.Name, words[1], StringComparison.OrdinalIgnoreCase)) is PlaybackState.CustomAction custom
					? () => controls.SendCustomAction(custom.Action, null) : null,
				_ => null,
			};
			if (action != null)
				OnUiThread(action);
			return action != null;
		}

		/// <summary>The user taps a button of the app's notifications by its title (Play, Pause, Next, Stop); false when none shows it.</summary>
		public bool TapNotification(string title)
		{
			var shade = (NotificationManager)Host.GetSystemService(Context.NotificationService);
			var button = shade.ActiveNotifications.Values.SelectMany(n => n.Actions).FirstOrDefault(a => string.Equals(a.Title, title, StringComparison.OrdinalIgnoreCase));
			if (button != null)
				OnUiThread(() => button.ActionIntent.Send());
			return button != null;
		}

		/// <summary>
		/// The car host connects (once) to the app's media browser service and loads the children of the media id, or of
		/// the root; null when the service refuses the car or sends no list. The car shows the list (CarScreen).
		/// </summary>
		public IList<MediaBrowser.MediaItem> CarBrowse(string mediaId)
		{
			if (!CarConnected())
				return null;
			IList<MediaBrowser.MediaItem> children = null;
			bool failed = false;
			OnUiThread(() => car.Subscribe(mediaId ?? car.Root, new Subscription(items => children = items, () => failed = true)));
			RunUntil(() => children != null || failed, HostWait);
			return carList = children;
		}

		/// <summary>The car asks the app's media session to play the media id.</summary>
		public bool CarPlay(string mediaId) => CarConnected() && Transport(new MediaController(Host, car.SessionToken), "play " + mediaId);

		/// <summary>What the car's display shows: the last list it loaded and the media session's now playing; null with no car.</summary>
		public string CarScreen()
		{
			if (car == null)
				return null;
			var session = new MediaController(Host, car.SessionToken);
			var state = session.PlaybackState;
			return string.Concat((carList ?? new List<MediaBrowser.MediaItem>()).Select(i => i + "  <" + i.MediaId + ">" + Environment.NewLine))
				+ "now playing: " + session.Metadata + " (" + state?.State + (state?.ErrorMessage != null ? ": " + state.ErrorMessage : "") + ")";
		}

		private bool CarConnected()
		{
			if (car != null)
				return true;
			var connection = new Connection();
			var service = Java.Lang.Class.FromType(FindType(MediaServiceTypeName)).Name;
			var browser = new MediaBrowser(new HostContext(CarHostPackage), new ComponentName(Host.PackageName, service), connection, null);
			OnUiThread(browser.Connect);
			RunUntil(() => browser.IsConnected || connection.Failed, HostWait);
			car = browser.IsConnected ? browser : null;
			return car != null;
		}

		/// <summary>The user answers the app's oldest permission request (allow or deny); false while none is asked.</summary>
		public bool AnswerPermission(bool granted)
		{
			bool asked = false;
			OnUiThread(() =>
			{
				asked = Activity.PermissionRequests.Count > 0;
				Instrumentation.AnswerPermissionRequest(Activity, granted);
			});
			return asked;
		}

		/// <summary>The camera sees a QR code holding the text (one frame, black modules on white); false while no scanner is open.</summary>
		public static bool ShowCode(string text)
		{
			if (!ZXing.Mobile.ScannerCamera.IsOpen)
				return false;
			ZXing.Mobile.ScannerCamera.ShowCode(ZXing.BarcodeFormat.QR_CODE, text);
			return true;
		}

		/// <summary>The user turns the showing time picker to "h:mm" and presses OK; false while no picker shows, or for no such time.</summary>
		public bool PickTime(string time)
		{
			var picker = Dialog.Showing.OfType<TimePickerDialog>().LastOrDefault();
			if (picker == null || !TimeSpan.TryParseExact(time, @"h\:mm", CultureInfo.InvariantCulture, out var value))
				return false;
			OnUiThread(() =>
			{
				picker.Pick(value.Hours, value.Minutes);
				picker.Confirm();
			});
			return true;
		}

		/// <summary>Whether the user has left the app (Leave) and not come back (Return).</summary>
		public bool Away { get; private set; }

		/// <summary>The user leaves the app: the activity pauses and stops (nothing while away).</summary>
		public void Leave()
		{
			if (Away)
				return;
			Away = true;
			OnUiThread(() =>
			{
				Instrumentation.CallActivityOnPause(Activity);
				Instrumentation.CallActivityOnStop(Activity);
			});
		}

		/// <summary>The user comes back to the app left: the activity restarts, starts and resumes; false when not away.</summary>
		public bool Return()
		{
			if (!Away)
				return false;
			Away = false;
			OnUiThread(() =>
			{
				Instrumentation.CallActivityOnRestart(Activity);
				Instrumentation.CallActivityOnStart(Activity);
				Instrumentation.CallActivityOnResume(Activity);
			});
			return true;
		}

		/// <summary>Runs the action with the main looper as the synchronization context, so awaits in it return to the UI queue.</summary>
		public static void OnUiThread(Action action)
		{
			var previous = SynchronizationContext.Current;
			SynchronizationContext.SetSynchronizationContext(new LooperSynchronizationContext());
			try
			{
				action();
			}
			finally
			{
				SynchronizationContext.SetSynchronizationContext(previous);
			}
		}

		/// <summary>The main looper as a synchronization context (what Xamarin installs on the UI thread).</summary>
		private sealed class LooperSynchronizationContext : SynchronizationContext
		{
			public override void Post(SendOrPostCallback d, object state) => Looper.MainLooper.Queue.Post(() => OnUiThread(() => d(state)));

			public override void Send(SendOrPostCallback d, object state)
			{
				if (Looper.MainLooper.IsCurrentThread)
				{
					d(state);
					return;
				}
				using (var done = new ManualResetEventSlim())
				{
					Post(s => { try { d(s); } finally { done.Set(); } }, state);
					done.Wait();
				}
			}

			public override SynchronizationContext CreateCopy() => this;
		}

		/// <summary>A media browser client's connection: whether the service refused it.</summary>
		public sealed class Connection : MediaBrowser.ConnectionCallback
		{
			public bool Failed { get; private set; }

			public override void OnConnectionFailed() => Failed = true;
		}

		private sealed class Subscription : MediaBrowser.SubscriptionCallback
		{
			private readonly Action<IList<MediaBrowser.MediaItem>> loaded;
			private readonly System.Action failed;

			public Subscription(Action<IList<MediaBrowser.MediaItem>> loaded, System.Action failed)
			{
				this.loaded = loaded;
				this.failed = failed;
			}

			public override void OnChildrenLoaded(string parentId, IList<MediaBrowser.MediaItem> children) => loaded(children);

			public override void OnError(string parentId) => failed();
		}
	}
}
