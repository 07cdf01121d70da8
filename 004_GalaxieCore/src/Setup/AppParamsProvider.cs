/*
 * Carries device and app parameters for the IAppParamsProvider interface as settable properties.
 * Most are plain auto-properties. Setting IsTablet or Platform also pushes the value into
 * DeviceUtils, and Platform is first mapped to the device library's platform enum.
 */
using System;
using Communication.Galaxie;
using Stingray.UI.Device;

namespace Galaxie.Core.Setup
{
	public class AppParamsProvider : IAppParamsProvider
	{
		private bool isTablet;
		private PlatformType platform;

		public AppBrand AppBrand { get; set; }
		public string ApplicationVersion { get; set; }
		public string ClientApp { get; set; }
		public string DeviceLocaleCountry { get; set; }
		public string DeviceLocaleLanguage { get; set; }
		public string DeviceManufacturer { get; set; }
		public string DeviceModel { get; set; }
		public string DeviceModelLong { get; set; }

		public bool IsTablet
		{
			get
			{
				return isTablet;
			}
			set
			{
				this.isTablet = value;
				// Every assignment reaches DeviceUtils, even when the value is unchanged.
				DeviceUtils.InitIsTablet(this.isTablet);
			}
		}

		public string LanguageCode { get; set; }
		public string OsName { get; set; }
		public string OsType { get; set; }
		public string OsVersion { get; set; }

		public PlatformType Platform
		{
			get
			{
				return platform;
			}
			set
			{
				this.platform = value;
				// The mapping runs after the field is stored, so a failed mapping still leaves the
				// new value in place.
				DeviceUtils.InitPlatform(ToDevicePlatform(platform));
			}
		}

		public string Product { get; set; }

		/// <summary>
		/// Both Android and both Windows platform types share their device platform.
		/// </summary>
		private static Platform ToDevicePlatform(PlatformType platform)
		{
			switch (platform)
			{
				case PlatformType.Android:
				case PlatformType.AndroidTablet:
					return Stingray.UI.Device.Platform.Android;
				case PlatformType.IOS:
					return Stingray.UI.Device.Platform.IOS;
				case PlatformType.WindowsPhone:
					return Stingray.UI.Device.Platform.Windows;
				case PlatformType.WindowsTablet:
					return Stingray.UI.Device.Platform.Windows;
				default:
					// Any PlatformType not listed above makes the Platform setter throw.
					throw new ArgumentOutOfRangeException("platform", platform, null);
			}
		}
	}
}
