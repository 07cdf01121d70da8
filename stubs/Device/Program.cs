// Stands in for an Android device with the app installed (the start example): it does Android's part and no more
// (DeviceHost), prints the screen as text after each change and takes the user's touches as typed lines. The device's
// network sends the app's API host names to the backend stand-in: --server=URL, or --with-server to start the
// server stand-in in this process on a free 127.0.0.1 port. --tablet gives the device a tablet's screen.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.AspNetCore.Builder;
using Stingray.UI.Network;
using Microsoft.Extensions.Hosting;
using Stingray.UI.Core.API.Utils;

namespace Device
{
	public static class Program
	{
		// The package the media browser service lets browse besides the car host (StingrayMediaBrowserService.IsValid).
		public const string PackageName = "com.stingray.galaxie.android";
		public const string ApplicationTypeName = "SylaTor.WellelorApplication, SylaTor";
		public const string ActivityTypeName = "SylaTor.MainActivity, SylaTor";

		/// <summary>The host names the app calls: API bases, the mobile API (batch logs), the error logger, the media.</summary>
		public static readonly string[] ApiHosts =
		{
			"vip-api.musicservice.example", "test-vip-api.musicservice.example",
			"music-mobile-api-prod.musicservice.example", "music-mobile-api-test.musicservice.example",
			"music-mobile-api-dev.musicservice.example", "music-mobile-api-stage.musicservice.example",
			"logger-prod.example", "logger-stage.example", "media.musicservice.example", "radio.musicservice.example",
		};

		private const string Help = "commands: tap <text> | type <field> <text> | back | swipe <text> <left|right|up|down> | scroll | wait <seconds> | screen | quit"
			+ " | leave | return | link <url> | voice <words> | headset <play|pause|playpause|stop|next> | media <play|pause|stop|next> | media play <media id> | media action <name>"
			+ " | notification <button> | car [media id] | car play <media id> | allow | deny | camera <text> | pick <h:mm>";

		public static int Main(string[] args)
		{
			string serverUrl = Setting(args, "server");
			string preferences = Setting(args, "preferences");
			double waitSeconds = double.Parse(Setting(args, "wait") ?? "15", System.Globalization.CultureInfo.InvariantCulture);
			bool withServer = args.Contains("--with-server");
			if (serverUrl == null && !withServer)
			{
				Console.Error.WriteLine("usage: Device --with-server | --server=http://127.0.0.1:PORT  [--preferences=FILE] [--wait=SECONDS] [--carrier=NETWORK] [--tablet]");
				return 2;
			}

			var applicationType = DeviceHost.FindType(ApplicationTypeName);
			var activityType = DeviceHost.FindType(ActivityTypeName);
			if (applicationType == null || activityType == null)
			{
				Console.Error.WriteLine("The app is not installed: " + (applicationType == null ? ApplicationTypeName : ActivityTypeName)
					+ " was not found (005_SylaTor does not build these classes yet).");
				return 3;
			}

			WebApplication server = null;
			if (withServer)
			{
				server = Server.Program.Create(new[] { "--port=0" }, out _);
				server.Start();
				serverUrl = Server.Program.Addresses(server).First();
				Console.WriteLine("server stand-in on " + serverUrl);
			}

			Connect(serverUrl, preferences);
			// The SIM card: its carrier's network name (none without the setting).
			string carrier = Setting(args, "carrier");
			if (carrier != null)
				Environment.SetEnvironmentVariable(Stingray.UI.Device.SimInfo.CarrierVariable, carrier);
			if (args.Contains("--tablet"))
				Tablet();

			int result;
			try
			{
				var device = new DeviceHost(PackageName);
				device.Launch(applicationType, activityType);
				result = Run(device, TimeSpan.FromSeconds(waitSeconds));
			}
			catch (Exception e)
			{
				Console.Error.WriteLine("The app has stopped: " + e);
				result = 1;
			}

			server?.StopAsync().Wait();
			return result;
		}

		/// <summary>
		/// The device's loop: runs the UI queue, prints the screen once it has settled after a change, and runs the typed
		/// lines one at a time. A tap or a typing waits (up to <paramref name="wait"/>) for its text to be on the screen.
		/// At the end of the input, the device stops once the screen has settled.
		/// </summary>
		private static int Run(DeviceHost device, TimeSpan wait)
		{
			var lines = new BlockingCollection<string>();
			var reader = new Thread(() =>
			{
				string line;
				while ((line = Console.ReadLine()) != null)
					lines.Add(line);
				lines.CompleteAdding();
			}) { IsBackground = true };
			reader.Start();

			string seen = null, shown = null, carShown = null, command = null;
			var unchanged = Stopwatch.StartNew();
			var commandAge = new Stopwatch();
			var endOfInput = new Stopwatch();
			while (true)
			{
				device.RunPending();
				string screen = string.Join(Environment.NewLine, device.Screen());
				if (screen != seen)
				{
					seen = screen;
					unchanged.Restart();
				}
				bool settled = unchanged.ElapsedMilliseconds >= 300;
				if (settled && screen != shown)
				{
					Console.WriteLine("---- screen ----" + Environment.NewLine + screen);
					shown = screen;
				}
				string carScreen = device.CarScreen();
				if (settled && carScreen != carShown)
				{
					Console.WriteLine("---- car ----" + Environment.NewLine + carScreen);
					carShown = carScreen;
				}

				if (command == null && settled && lines.TryTake(out string next))
				{
					command = next.Trim();
					commandAge.Restart();
					if (Console.IsInputRedirected && command.Length > 0)
						Console.WriteLine("> " + command);
				}
				if (command != null && settled)
				{
					string verb = command.Split(' ')[0].ToLowerInvariant();
					string rest = command.Substring(verb.Length).Trim();
					if (verb == "quit" || verb == "exit")
						break;
					bool done;
					switch (verb)
					{
						case "":
							done = true;
							break;
						case "tap":
							done = device.Tap(rest);
							break;
						case "type":
							done = device.Type(rest);
							break;
						case "back":
							device.Back();
							done = true;
							break;
						case "swipe":
							done = device.Swipe(rest);
							break;
						case "leave":
							device.Leave();
							done = true;
							break;
						case "return":
							if (!device.Return())
								Console.WriteLine("(the app is on the screen: " + command + ")");
							done = true;
							break;
						case "scroll":
							done = device.Scroll() > 0;
							break;
						case "wait":
							done = commandAge.Elapsed.TotalSeconds >= double.Parse(rest, System.Globalization.CultureInfo.InvariantCulture);
							break;
						case "screen":
							shown = null;
							done = true;
							break;
						case "link":
						case "voice":
							if (!(verb == "link" ? device.OpenLink(rest) : device.VoiceSearch(rest)))
								Console.WriteLine("(the app takes no such intent: " + command + ")");
							done = true;
							break;
						case "headset":
							done = device.PressMediaKey(rest);
							break;
						case "media":
							done = device.MediaControl(rest);
							if (!done && rest.StartsWith("action ", StringComparison.OrdinalIgnoreCase))
							{
								Console.WriteLine("(the playback state shows no such action: " + command + ")");
								done = true;
							}
							break;
						case "notification":
							done = device.TapNotification(rest);
							break;
						case "car":
							if (!(rest.StartsWith("play ", StringComparison.OrdinalIgnoreCase) ? device.CarPlay(rest.Substring(5).Trim()) : device.CarBrowse(rest.Length > 0 ? rest : null) != null))
								Console.WriteLine("(the car got no answer: " + command + ")");
							done = true;
							break;
						case "allow":
						case "deny":
							done = device.AnswerPermission(verb == "allow");
							break;
						case "camera":
							done = DeviceHost.ShowCode(rest);
							break;
						case "pick":
							done = device.PickTime(rest);
							break;
						default:
							Console.WriteLine(Help);
							done = true;
							break;
					}
					if (!done && verb != "wait" && commandAge.Elapsed > wait)
					{
						Console.WriteLine("(nothing on the screen for: " + command + ")");
						done = true;
					}
					if (done)
					{
						command = null;
						unchanged.Restart();
					}
				}
				else if (command == null && lines.IsCompleted)
				{
					// End of input: stop once the screen has settled for a while (or after a longer wait).
					endOfInput.Start();
					if (unchanged.Elapsed.TotalSeconds >= 3 || endOfInput.Elapsed > wait)
						break;
				}
				Thread.Sleep(10);
			}

			device.Leave();
			return 0;
		}

		/// <summary>
		/// The device's network and storage: the API host names go to the server (entries already in the host map are
		/// kept after them), and the preferences are a fresh install unless a file is given (the server stand-in keeps
		/// no sessions between runs).
		/// </summary>
		public static void Connect(string serverUrl, string preferencesFile)
		{
			string hostMap = string.Join(";", ApiHosts.Select(h => h + "=" + serverUrl.TrimEnd('/')));
			string extraMap = Environment.GetEnvironmentVariable(HttpClientFactory.HostMapVariable);
			Environment.SetEnvironmentVariable(HttpClientFactory.HostMapVariable, string.IsNullOrEmpty(extraMap) ? hostMap : hostMap + ";" + extraMap);
			if (preferencesFile != null || Environment.GetEnvironmentVariable(FileUserPreference.PathVariable) == null)
				Environment.SetEnvironmentVariable(FileUserPreference.PathVariable, preferencesFile ?? Path.Combine(Path.GetTempPath(), "device-" + Guid.NewGuid().ToString("N"), "preferences.json"));
		}

		/// <summary>A tablet's screen: 800 dp at its smallest side (the app's sw600dp resources and layouts), 1280 dp at its longest.</summary>
		public static void Tablet()
		{
			var screen = global::Android.Content.Res.Resources.System;
			screen.Configuration.SmallestScreenWidthDp = screen.Configuration.ScreenWidthDp = 800;
			screen.Configuration.ScreenHeightDp = 1280;
			screen.DisplayMetrics.WidthPixels = (int)Math.Round(800 * screen.DisplayMetrics.Density);
			screen.DisplayMetrics.HeightPixels = (int)Math.Round(1280 * screen.DisplayMetrics.Density);
		}

		/// <summary>A setting given as --name=value or --name value.</summary>
		private static string Setting(string[] args, string name)
		{
			for (int i = 0; i < args.Length; i++)
			{
				if (args[i].StartsWith("--" + name + "=", StringComparison.Ordinal))
					return args[i].Substring(name.Length + 3);
				if (args[i] == "--" + name && i + 1 < args.Length)
					return args[i + 1];
			}
			return null;
		}
	}
}
