// Stands in for the string table of the maker's Chromecast library (Stingray.Chromecast.Resources.CastStrings):
// the texts shown when a cast session fails or is taken over.
namespace Stingray.Chromecast.Resources
{
	public static class CastStrings
	{
		/// <summary>{0}: the error code of the failed connection.</summary>
		public static string ConnectionFailure { get { return "Could not connect to the Chromecast device (error {0})."; } }

		/// <summary>{0}: the cause code of the suspension.</summary>
		public static string ConnectionSuspendedToastLine1 { get { return "Chromecast connection suspended ({0})."; } }

		public static string ConnectionSuspendedToastLine2 { get { return "Trying to reconnect..."; } }

		public static string DisconnectedByNewDevice { get { return "Another device took control of the Chromecast. You have been disconnected."; } }

		public static string GenericChromecastError { get { return "A Chromecast error occurred"; } }
	}
}
