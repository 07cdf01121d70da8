/*
 * Turns the cast context's session callbacks into this helper's connection events, and carries
 * commands both ways as JSON text. The constructor attaches four handlers to the context and
 * Dispose removes them. Until Dispose runs, the context keeps the helper reachable and keeps
 * calling it. Outgoing calls build a JsonObject of fields and pass it to Send, which adds the
 * command name and hands the serialized string to the context. Incoming text is parsed, its
 * command picked out, and routed to one event. Init reads DeviceId, so that property has to be set
 * before Init is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using Galaxie.Core.Data.Model;
using Galaxie.Core.utilities;
using Stingray.Chromecast.Context;
using Stingray.UI.Logging;

namespace SylaTor.utilities
{
    /// <summary>
    /// Follows the cast context's session: a started session connects, an ended one disconnects and one that fails to
    /// start reports the failure. Commands go to the receiver app as JSON messages on the context's namespace (the
    /// command in "command", then the caller's values); the receiver's messages come back the same way.
    /// </summary>
    public class ChromecastHelper : IChromecastHelper
    {
        /// <summary>
        /// Case-insensitive binding lets a receiver property name in any casing fill the matching
        /// ReceiveCastInfo property. The one static instance serves every deserialization.
        /// </summary>
        private static readonly JsonSerializerOptions ReceivedJson = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };

        private readonly IChromecastContext chromecastContext;

        public ChromecastHelper(IChromecastContext chromecastContext)
        {
            this.chromecastContext = chromecastContext;
            chromecastContext.SessionStarted += OnSessionStarted;
            chromecastContext.SessionEnded += OnSessionEnded;
            chromecastContext.SessionFailedToStart += OnSessionFailedToStart;
            chromecastContext.MessageReceived += OnMessageReceived;
        }

        public string DeviceId { get; set; }

        public event Action ChromecastConnected;
        public event Action ChromecastConnecting;
        public event Action<int> ChromecastDisconnected;
        public event Action ChromecastDisconnecting;
        public event Action<int> ChromecastFailedToConnect;
        public event Action ChromecastReconnected;
        public event Action ChromecastReconnecting;
        public event Action<long> ChromecastSuspended;
        public event Action DisconnectRequest;
        public event Action<string> ErrorMessageReceived;
        public event Action<ReceiveCastInfo> ReceiverAppInfosReceived;
        public event Action StopRequest;

        public void Disconnect(bool killReceiverApp)
        {
            // Disconnecting is raised before the request goes out. Disconnected only follows
            // later, when the context reports SessionEnded.
            ChromecastDisconnecting?.Invoke();
            chromecastContext.Disconnect(killReceiverApp);
        }

        public void Init(string sessionToken, List<Feature> sessionFeatures, string channelId, string channelSeedId, bool isPlaying, string languageCode) =>
            Send(CastCommand.Cast, new JsonObject
            {
                ["deviceId"] = DeviceId,
                ["sessionToken"] = sessionToken,
                ["features"] = JsonSerializer.SerializeToNode(sessionFeatures?.Select(f => new { name = f.Name, mapEntry = f.MapEntry })),
                ["channelId"] = channelId,
                ["channelSeedId"] = channelSeedId,
                ["isPlaying"] = isPlaying,
                ["languageCode"] = languageCode
            });

        public void Play(string channelId, string channelSeedId) =>
            Send(CastCommand.Play, new JsonObject { ["channelId"] = channelId, ["channelSeedId"] = channelSeedId });

        public void RequestSongInfos() => Send(CastCommand.Info, new JsonObject());

        public void Skip() => Send(CastCommand.Skip, new JsonObject());

        public void Stop() => Send(CastCommand.Stop, new JsonObject());

        public void Dispose()
        {
            chromecastContext.SessionStarted -= OnSessionStarted;
            chromecastContext.SessionEnded -= OnSessionEnded;
            chromecastContext.SessionFailedToStart -= OnSessionFailedToStart;
            chromecastContext.MessageReceived -= OnMessageReceived;
        }

        private void Send(CastCommand command, JsonObject message)
        {
            // Set last, so it overwrites any "command" key the caller added and ends up as the
            // final property. For example, Play("a", "b") sends
            // {"channelId":"a","channelSeedId":"b","command":"Play"}.
            message["command"] = command.ToString();
            chromecastContext.SendMessage(message.ToJsonString());
        }

        /// <summary>A receiver message: Info carries the receiver's playback (ReceiveCastInfo), Error its text.</summary>
        private void OnMessageReceived(string message)
        {
            // Malformed JSON makes Parse throw JsonException. It is not caught here, so it reaches
            // the code that raised MessageReceived.
            JsonNode json = JsonNode.Parse(message);
            // A missing "command" casts to null and fails TryParse, so the text is only logged.
            // Enum.TryParse also accepts numeric text: "99" parses, then matches no case below and
            // is dropped without a log.
            if (!Enum.TryParse((string)json["command"], out ReceiveCommand command))
            {
                Logs.Warning("Unknown cast receiver message " + message, "chromecast");
                return;
            }

            switch (command)
            {
                case ReceiveCommand.Info:
                    // The whole message is bound, "command" included, and properties without a
                    // matching member are skipped.
                    ReceiverAppInfosReceived?.Invoke(json.Deserialize<ReceiveCastInfo>(ReceivedJson));
                    break;
                case ReceiveCommand.Stop:
                    StopRequest?.Invoke();
                    break;
                case ReceiveCommand.Disconnect:
                    DisconnectRequest?.Invoke();
                    break;
                case ReceiveCommand.Error:
                    // An Error message without a "message" field passes null to the handlers.
                    ErrorMessageReceived?.Invoke((string)json["message"]);
                    break;
            }
        }

        private void OnSessionStarted() => ChromecastConnected?.Invoke();

        private void OnSessionEnded(int error) => ChromecastDisconnected?.Invoke(error);

        private void OnSessionFailedToStart(int error) => ChromecastFailedToConnect?.Invoke(error);
    }
}
