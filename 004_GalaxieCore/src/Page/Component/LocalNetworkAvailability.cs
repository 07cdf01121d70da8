using System.Threading.Tasks;
using Stingray.UI.Network;

namespace Galaxie.Core.Page.Component
{
	/// <summary>
	/// Cast receivers are found on the local network, so it is available only while the device is
	/// connected through Wi-Fi or Ethernet; a cellular connection has no local receivers.
	/// </summary>
	public class LocalNetworkAvailability : ILocalNetworkAvailability
	{
		private readonly IConnectivityService connectivityService;

		public LocalNetworkAvailability(IConnectivityService connectivityService)
		{
			this.connectivityService = connectivityService;
		}

		public Task<bool> Check()
		{
			var connectionType = connectivityService.CurrentConnectionType;
			return Task.FromResult(connectivityService.IsConnected
				&& (connectionType == NetworkConnectionType.WiFi || connectionType == NetworkConnectionType.Ethernet));
		}
	}
}
