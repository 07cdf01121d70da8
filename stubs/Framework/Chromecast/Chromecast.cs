// Stands in for the maker's cast library contracts (Stingray.Chromecast.Context, .Logs, .Resources): the cast
// session state, its events, and the library's log channel (its strings are in Resources/CastStrings.cs). No cast device exists here: the platform
// stand-in reports none.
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

		void Connect(string routeId);
		void Disconnect(bool stopReceiverApp);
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
