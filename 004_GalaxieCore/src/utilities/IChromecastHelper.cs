/*
 * Wraps a Chromecast session. Init passes the session token, features, channel and seed ids,
 * playing state and language, and Play, Skip, Stop and RequestSongInfos send later commands.
 * Disconnect can also kill the receiver app. Connection changes and receiver messages come back
 * through events, some of which carry an int or long value. CastCommand and ReceiveCommand name
 * the outgoing and incoming message kinds.
 */
using System;
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.utilities
{
	public enum CastCommand
	{
		Play,
		Stop,
		Skip,
		Cast,
		Info
	}

	public enum ReceiveCommand
	{
		Info,
		Disconnect,
		Error,
		Stop
	}
	
	public interface IChromecastHelper : IDisposable
	{
		string DeviceId { get; set; }

		event Action ChromecastConnected;
		event Action ChromecastConnecting;
		event Action<int> ChromecastDisconnected;
		event Action ChromecastDisconnecting;
		event Action<int> ChromecastFailedToConnect;
		event Action ChromecastReconnected;
		event Action ChromecastReconnecting;
		event Action<long> ChromecastSuspended;
		event Action DisconnectRequest;
		event Action<string> ErrorMessageReceived;
		event Action<ReceiveCastInfo> ReceiverAppInfosReceived;
		event Action StopRequest;
		
		void Disconnect(bool killReceiverApp);
		void Init(string sessionToken, System.Collections.Generic.List<Feature> sessionFeatures, string channelId, string channelSeedId, bool isPlaying, string languageCode);
		void Play(string channelId, string channelSeedId);
		void RequestSongInfos();
		void Skip();
		void Stop();
	}
}
