// Stands in for the maker's framework connectivity service (Stingray.UI.Network) and Android's ConnectivityManager
// behind it: the current network kind, raised as an event when the host reports a change.
using System;

namespace Stingray.UI.Network
{
	public enum NetworkConnectionType
	{
		None,
		WiFi,
		Wifi = WiFi,
		Cellular,
		_3G,
		Ethernet,
	}

	public class ConnectivityEventArgs : EventArgs
	{
		public ConnectivityEventArgs(NetworkConnectionType connectionType, bool isConnected)
		{
			ConnectionType = connectionType;
			IsConnected = isConnected;
		}

		public NetworkConnectionType ConnectionType { get; }
		public bool IsConnected { get; }
	}

	public interface IConnectivityService
	{
		NetworkConnectionType CurrentConnectionType { get; }
		bool IsConnected { get; }
		event EventHandler<ConnectivityEventArgs> OnConnectivityChanged;

		/// <summary>Re-reads the network state when the app comes to the foreground.</summary>
		void RefreshOnActive();
	}

	/// <summary>
	/// Connectivity as the host reports it. <see cref="ReadState"/> (set by the host) gives the platform's state;
	/// <see cref="Update"/> records a change and raises the event when something differs.
	/// </summary>
	public class ConnectivityService : IConnectivityService
	{
		private readonly object sync = new object();

		public ConnectivityService(NetworkConnectionType connectionType = NetworkConnectionType.WiFi, bool isConnected = true)
		{
			CurrentConnectionType = connectionType;
			IsConnected = isConnected;
		}

		public NetworkConnectionType CurrentConnectionType { get; private set; }
		public bool IsConnected { get; private set; }
		public event EventHandler<ConnectivityEventArgs> OnConnectivityChanged;

		/// <summary>Where RefreshOnActive reads the platform's state from; null keeps the last reported one.</summary>
		public Func<(NetworkConnectionType Type, bool Connected)> ReadState { get; set; }

		public void RefreshOnActive()
		{
			var read = ReadState;
			if (read == null) return;
			var (type, connected) = read();
			Update(type, connected);
		}

		public void Update(NetworkConnectionType connectionType, bool isConnected)
		{
			lock (sync)
			{
				if (connectionType == CurrentConnectionType && isConnected == IsConnected)
					return;
				CurrentConnectionType = connectionType;
				IsConnected = isConnected;
			}
			OnConnectivityChanged?.Invoke(this, new ConnectivityEventArgs(connectionType, isConnected));
		}
	}
}
