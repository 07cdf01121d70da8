// Stands in for the maker's cast library contracts (Stingray.Chromecast.Context, .Logs, .Resources): the cast
// session state, its events, its text messages to and from the receiver app, and the library's log channel (its
// strings are in Resources/CastStrings.cs). The platform's context (stubs/Android) casts to the receiver stand-in.
using System;
using Stingray.UI.Logging;

namespace Stingray.Chromecast.Context
{
	public enum CastState
	{
		NotConnected,
		OFF = NotConnected,
		Connecting,
		CONNECTING = Connecting,
		Connected,
		CONNECTED = Connected,
	}

	public interface IChromecastContext
	{
		CastState CastState { get; }
		string AppId { get; set; }
		string CommunicationNamespace { get; set; }

		event Action SessionStarted;

		/// <summary>Gets the platform's error code.</summary>
		event Action<int> SessionEnded;

		/// <summary>Gets the platform's error code.</summary>
		event Action<int> SessionFailedToStart;

		/// <summary>A text message from the receiver app on CommunicationNamespace.</summary>
		event Action<string> MessageReceived;

		void Connect(string routeId);
		void Disconnect(bool stopReceiverApp);

		/// <summary>Sends a text message to the receiver app of the session on CommunicationNamespace.</summary>
		void SendMessage(string message);
	}
}

namespace Stingray.Chromecast.Logs
{
	public static class ChromecastLogs
	{
		public const string Tag = "stingray_chromecast";

		public static void LogError(string message) => Stingray.UI.Logging.Logs.Error(message, Tag);
		public static void LogInfo(string message) => Stingray.UI.Logging.Logs.Info(message, Tag);
		public static void LogDebug(string message) => Stingray.UI.Logging.Logs.Debug(message, Tag);
	}
}
