using System;
using System.Collections.Generic;
using Galaxie.Core.Data.Model;
using Galaxie.Core.utilities;
using Stingray.Chromecast.Context;
using Stingray.UI.Logging;

namespace SylaTor.utilities
{
    /// <summary>
    /// Follows the cast context's session: a started session connects, an ended one disconnects and one that fails to
    /// start reports the failure.
    /// </summary>
    public class ChromecastHelper : IChromecastHelper
    {
        private readonly IChromecastContext chromecastContext;

        public ChromecastHelper(IChromecastContext chromecastContext)
        {
            this.chromecastContext = chromecastContext;
            chromecastContext.SessionStarted += OnSessionStarted;
            chromecastContext.SessionEnded += OnSessionEnded;
            chromecastContext.SessionFailedToStart += OnSessionFailedToStart;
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
            ChromecastDisconnecting?.Invoke();
            chromecastContext.Disconnect(killReceiverApp);
        }

        public void Init(string sessionToken, List<Feature> sessionFeatures, string channelId, string channelSeedId, bool isPlaying, string languageCode) => Send(CastCommand.Cast);

        public void Play(string channelId, string channelSeedId) => Send(CastCommand.Play);

        public void RequestSongInfos() => Send(CastCommand.Info);

        public void Skip() => Send(CastCommand.Skip);

        public void Stop() => Send(CastCommand.Stop);

        public void Dispose()
        {
            chromecastContext.SessionStarted -= OnSessionStarted;
            chromecastContext.SessionEnded -= OnSessionEnded;
            chromecastContext.SessionFailedToStart -= OnSessionFailedToStart;
        }

        private void Send(CastCommand command)
        {
            // The cast context gives no message channel to a receiver, so a command cannot reach one; it is logged.
            Logs.Warning("Cast command " + command + " not sent (cast state " + chromecastContext.CastState + ")", "chromecast");
        }

        private void OnSessionStarted() => ChromecastConnected?.Invoke();

        private void OnSessionEnded(int error) => ChromecastDisconnected?.Invoke(error);

        private void OnSessionFailedToStart(int error) => ChromecastFailedToConnect?.Invoke(error);
    }
}
