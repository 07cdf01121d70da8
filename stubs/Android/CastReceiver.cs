// Stands in for a Cast receiver on the phone's local network (a TV with Chromecast built in) and the receiver app it
// runs. The media router lists it as one route; the Cast context starts a session on it when it is chosen, which
// starts the receiver app the sender names; the app takes the sender's text messages (JSON, the command in
// "command") on the namespace it was started with. It plays no sound: it keeps what it was last told to play (the
// channel, its seed, playing or stopped), tunes that channel on the backend with the session token it was given
// (TuneStation, as the app does) and reports Info (the previous track, the playing one and the next) on its own once
// it plays; a skip asks the backend for the next songs (GetNextSongs, SKIP) and reports Info again. It counts skips,
// answers Info with what it plays, and prints each command it takes on the console.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using com.cyrodor.galaxie.api.proto;
using ProtoBuf;
using Stingray.UI.Network;

namespace LocalNetwork
{
	public class CastReceiver
	{
		/// <summary>The receivers in reach of the phone: one TV.</summary>
		public static readonly IReadOnlyList<CastReceiver> InReach = new[] { new CastReceiver("cast-living-room", "Living Room TV") };

		/// <summary>The backend the receiver app calls (the device's network sends it to the server stand-in).</summary>
		private const string Backend = "https://vip-api.musicservice.example/api/";

		private readonly List<string> commands = new List<string>();
		private readonly Stopwatch playing = new Stopwatch();
		private Action<string> toSender;
		private string tunedToken;
		private GPlaylist playlist;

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
					if (IsPlaying && playlist?.item.Count > 1)
						Fetch("GetNextSongs", new GetNextSongsRequest { session_token = SessionToken, tuned_token = tunedToken, action = GNextSongAction.Enum.SKIP,
							song_position = playlist.item[1].song_position, num_previous_items = 1 }, (GetNextSongsResponse r) => r.playlist);
					break;
				case "Info":
					ReportInfo();
					break;
				default:
					toSender?.Invoke(new JsonObject { ["command"] = "Error", ["message"] = "Unknown command " + command }.ToJsonString());
					break;
			}
			Console.WriteLine("Cast receiver " + Name + ": " + command + " (channel " + ChannelId + ", " + (IsPlaying ? "playing" : "stopped") + ")");
		}

		/// <summary>The tracks it plays: the previous one (or a blank slot), the playing one, then the next ones.</summary>
		private void ReportInfo()
		{
			var tracks = new JsonArray();
			if (playlist != null)
				foreach (var item in new[] { playlist.previous_item.LastOrDefault() }.Concat(playlist.item))
					tracks.Add(item == null ? null : new JsonObject { ["id"] = item.song.id, ["position"] = item.song_position });
			toSender?.Invoke(new JsonObject
			{
				["command"] = "Info",
				["channelId"] = ChannelId,
				["channelSeedId"] = ChannelSeedId,
				["currentTime"] = playing.ElapsedMilliseconds.ToString(),
				["tracks"] = tracks
			}.ToJsonString());
		}

		/// <summary>A channel it is told to play and does not play yet is tuned on the backend.</summary>
		private void Tell(string channelId, string channelSeedId, bool play)
		{
			bool tune = play && channelId != null && (channelId != ChannelId || !IsPlaying);
			ChannelId = channelId;
			ChannelSeedId = channelSeedId;
			IsPlaying = play && channelId != null;
			if (!IsPlaying)
			{
				playlist = null;
				playing.Reset();
			}
			else if (tune)
				Fetch("TuneStation", new TuneStationRequest { session_token = SessionToken, channel_id = channelId }, (TuneStationResponse r) =>
				{
					tunedToken = r.tuned_token;
					return r.playlist;
				});
		}

		/// <summary>
		/// Calls the backend; the songs it answers become what the receiver plays (if it still plays that channel),
		/// from their start, and are reported. A failed call is reported as an Error.
		/// </summary>
		private void Fetch<TResponse>(string path, object request, Func<TResponse, GPlaylist> playlistOf)
		{
			string channelId = ChannelId;
			Task.Run(async () =>
			{
				try
				{
					using (HttpClient client = HttpClientFactory.CreateClient(null))
					{
						var body = new MemoryStream();
						Serializer.NonGeneric.Serialize(body, request);
						HttpResponseMessage answer = await client.PostAsync(Backend + path, new ByteArrayContent(body.ToArray()));
						Stream stream = await answer.Content.ReadAsStreamAsync();
						if (answer.Headers.TryGetValues("Protobuf-Class", out var names) && names.Contains("ErrorResponse"))
							throw new InvalidOperationException(Serializer.Deserialize<ErrorResponse>(stream).error.message);
						GPlaylist answered = playlistOf(Serializer.Deserialize<TResponse>(stream));
						if (channelId != ChannelId || !IsPlaying)
							return;
						playlist = answered;
						playing.Restart();
						ReportInfo();
					}
				}
				catch (Exception error)
				{
					toSender?.Invoke(new JsonObject { ["command"] = "Error", ["message"] = path + ": " + error.Message }.ToJsonString());
				}
			});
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
