/*
 * Shared ads settings: a settings key with its default banner duration, a query timeout in
 * milliseconds, a logging channel, and fixed width-by-height ad sizes.
 */
using Stingray.UI.Graphic;

namespace Galaxie.Core.Ads
{
	public static class AdsConstant
	{
		public const string BANNER_AD_UNIT_DEFAULT = "/YOUR_NETWORK_CODE/YOUR_AD_UNIT";

		public const string BANNER_ADS_DURATION_IN_SEC = "banner_ads_duration_in_sec";
		public const int BANNER_ADS_DURATION_IN_SEC_DEFAULT = 30;
		public const int BIGBOX_AD_PADDING = 28;
		public const int DFP_ADS_QUERY_TIMEOUT_MS = 5000;

		/// <summary>
		/// Passed as the channel for both URL-building warnings in AdsCustomParam.
		/// </summary>
		public const string LOGGING_CHANNEL = "stingray_ads";

		public static readonly Size BIGBOX_AD_SIZE = new Size(300, 250);
		public static readonly Size PHONE_BANNER_AD_SIZE = new Size(320, 50);
		public static readonly Size TABLET_BANNER_AD_SIZE = new Size(728, 90);
	}
}
