// Stands in for the Android system on a device running one app: it creates the app's Application and launcher
// activity by type, as the system does from the manifest, calls their lifecycle, and runs the main looper's UI thread
// queue, with awaits coming back to that queue as on the device. The screen is read from the visible layers of the
// framework (texts, [buttons], {fields}); a touch is a tap on an element found by its text, typing into a field, or
// the back key.
using System;
using System.Collections.Generic;
using Stopwatch = System.Diagnostics.Stopwatch;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Stingray.UI.Core.API.Service;
using Stingray.UI.Widget;

namespace Device
{
	public sealed class DeviceHost
	{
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

		public int Scroll()
		{
			int lists = 0;
			OnUiThread(() => lists = ScreenReader.ScrollToEnd(Layers));
			return lists;
		}

		/// <summary>The user leaves the app: the activity pauses and stops.</summary>
		public void Leave()
		{
			OnUiThread(() =>
			{
				Instrumentation.CallActivityOnPause(Activity);
				Instrumentation.CallActivityOnStop(Activity);
			});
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
	}
}
