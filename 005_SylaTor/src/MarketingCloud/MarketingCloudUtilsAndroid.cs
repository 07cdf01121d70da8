/*
 * Forwards Marketing Cloud calls to the native MarketingCloudProxy binding.
 * GetMarketingCloudDeviceId returns a fixed placeholder message when the id is null or reading it
 * throws, so callers always get a string.
 */
using System.Threading.Tasks;
using Com.Stingray.Musicnativebindingandroidlib;
using Galaxie.Core.Service;

namespace SylaTor.MarketingCloud
{
	public class MarketingCloudUtilsAndroid : Java.Lang.Object, IMarketingCloudUtils
	{
		public Task<bool> SetContactKey(string key)
		{
			return MarketingCloudProxy.SetContactKey(key);
		}

		public void EnableInAppMessaging(bool isEnabled)
		{
			MarketingCloudProxy.EnableInAppMessaging(isEnabled);
		}
		
		public string GetMarketingCloudDeviceId()
		{
			try
			{
				return MarketingCloudProxy.DeviceId ?? "Device Id not registered";
			}
			catch (System.Exception)
			{
				return "Device Id not registered";
			}
		}
	}
}
