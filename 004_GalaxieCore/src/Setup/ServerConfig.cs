using System;
using System.Collections.Generic;
using Communication.Galaxie;
using Communication.Galaxie.Request.Parameters;
using Galaxie.Core.Page.Model;
using Stingray.UI.Device;

namespace Galaxie.Core.Setup
{
	/// <summary>
	/// What the requests say about the client: the API addresses come from the app settings (set
	/// on load, fixed for production builds), the client and device details from the app
	/// parameters given at start-up.
	/// </summary>
	internal class ServerConfig : IServerConfig
	{
		private readonly IAppParamsProvider appParams;
		private readonly IAppSettings appSettings;
		private readonly IDeviceId deviceId;

		public ServerConfig(IAppSettings appSettings, IAppParamsProvider appParams, IDeviceId deviceId)
		{
			this.appSettings = appSettings ?? throw new ArgumentNullException(nameof(appSettings));
			this.appParams = appParams ?? throw new ArgumentNullException(nameof(appParams));
			this.deviceId = deviceId ?? throw new ArgumentNullException(nameof(deviceId));
		}

		public string ApiBase => appSettings.ApiBaseUrl;

		public string ApiMMABase => appSettings.ApiMMABaseUrl;

		public string ClientApp => appParams.ClientApp;

		public string ClientVersion => appParams.ApplicationVersion;

		public bool CustomMMAEnabled => appSettings.CustomMMAEnabled;

		public string DeviceId => deviceId.GetId();

		public string DeviceModel => appParams.DeviceModel;

		public string IpAddress => appSettings.IPAddress;

		public string Language => appParams.LanguageCode;

		public string OsType => appParams.OsType;

		public string OsVersion => appParams.OsVersion;

		public PlatformType Platform => appParams.Platform;

		public string Product => appParams.Product;

		public string SimCarrier => appSettings.SimCarrierName;

		/// <summary>
		/// The optional server features this client has the pages for: channel filters (vibes),
		/// meta channels (fine tune) and channel mixes.
		/// </summary>
		public IEnumerable<string> SupportedFeatures { get; } = new List<string> { "VIBE", "META_CHANNEL", "MIX_CHANNEL" };
	}
}
