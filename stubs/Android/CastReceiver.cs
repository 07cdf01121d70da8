// Stands in for a Cast receiver on the phone's local network (a TV with Chromecast built in) and the receiver app it
// runs. The media router lists it as one route; the Cast context starts a session on it when it is chosen, which
// starts the receiver app the sender names; the app takes the sender's text messages (JSON, the command in
// "command") on the namespace it was started with. It plays no sound: it keeps what it was last told to play (the
// channel, its seed, playing or stopped), counts skips, answers Info with what it was told, and prints each command
// it takes on the console.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text.Json.Nodes;

namespace LocalNetwork
{
	public class CastReceiver
	{
		/// <summary>The receivers in reach of the phone: one TV.</summary>
		public static readonly IReadOnlyList<CastReceiver> InReach = new[] { new CastReceiver("cast-living-room", "Living Room TV") };

		private readonly List<string> commands = new List<string>();
		private readonly Stopwatch playing = new Stopwatch();
		private Action<string> toSender;

		private CastReceiver(string id, string name)
		{
			Id = id;
			Name = name;
		}

		public string Id { get; }
		public string Name { get; }

		/// <summary>The receiver app running, or null.</summary>
		public string AppId { get; private set; }
		public string Namespace { get; private set; }

		public string SessionToken { get; private set; }
		public string ChannelId { get; private set; }
		public string ChannelSeedId { get; private set; }
		public bool IsPlaying { get; private set; }
		public int Skips { get; private set; }

		/// <summary>The commands the receiver app took, in order.</summary>
		public IReadOnlyList<string> Commands
		{
			get { lock (commands) return commands.ToList(); }
		}

		public static CastReceiver Find(string id) => InReach.FirstOrDefault(r => r.Id == id);

		/// <summary>Starts the receiver app (a new one when another app runs) and joins the sender to it.</summary>
		public void Launch(string appId, string messageNamespace, Action<string> toSender)
		{
			if (AppId != appId)
				Stop();
			AppId = appId;
			Namespace = messageNamespace;
			this.toSender = toSender;
		}

		/// <summary>The sender leaves the session; with stopApp the receiver app stops too.</summary>
		public void Leave(bool stopApp)
		{
			toSender = null;
			if (stopApp)
				Stop();
		}

		/// <summary>A message from the sender; the app takes only those on its namespace.</summary>
		public void Take(string messageNamespace, string message)
		{
			if (AppId == null || messageNamespace != Namespace)
				return;
			JsonNode json = JsonNode.Parse(message);
			string command = (string)json["command"];
			lock (commands)
				commands.Add(command);
			switch (command)
			{
				case "Cast":
					SessionToken = (string)json["sessionToken"];
					Tell((string)json["channelId"], (string)json["channelSeedId"], (bool)json["isPlaying"]);
					break;
				case "Play":
					Tell((string)json["channelId"], (string)json["channelSeedId"], true);
					break;
				case "Stop":
					Tell(ChannelId, ChannelSeedId, false);
					break;
				case "Skip":
					Skips++;
					break;
				case "Info":
					toSender?.Invoke(new JsonObject
					{
						["command"] = "Info",
						["channelId"] = ChannelId,
						["channelSeedId"] = ChannelSeedId,
						["currentTime"] = playing.ElapsedMilliseconds.ToString(),
						["tracks"] = new JsonArray()
					}.ToJsonString());
					break;
				default:
					toSender?.Invoke(new JsonObject { ["command"] = "Error", ["message"] = "Unknown command " + command }.ToJsonString());
					break;
			}
			Console.WriteLine("Cast receiver " + Name + ": " + command + " (channel " + ChannelId + ", " + (IsPlaying ? "playing" : "stopped") + ")");
		}

		private void Tell(string channelId, string channelSeedId, bool play)
		{
			ChannelId = channelId;
			ChannelSeedId = channelSeedId;
			IsPlaying = play && channelId != null;
			if (IsPlaying)
				playing.Restart();
			else
				playing.Reset();
		}

		private void Stop()
		{
			AppId = null;
			Namespace = null;
			SessionToken = null;
			Tell(null, null, false);
		}
	}
}
