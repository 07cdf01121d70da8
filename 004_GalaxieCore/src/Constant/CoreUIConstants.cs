/*
 * Holds app-wide settings as static values: rating-prompt delays and thresholds, the business home
 * grid size, URL prefixes, product and client identifiers, logging channels, cast identifiers,
 * animation timings, skip limits, request parameter keys and marketing-cloud settings. TimeSpan
 * values and values that depend on DeviceUtils.IsTablet are static readonly, so they are computed
 * once when the class is first used. The rest are compile-time constants.
 */
using Stingray.UI.Device;
using System;

namespace Galaxie.Core.Constant
{
    public static class CoreUIConstants
    {
        /// <summary>
        /// Both rating delays are TimeSpans, so they cannot be const: 60 days for asking later
        /// against a minimum of 2 days.
        /// </summary>
        public static readonly TimeSpan APP_RATING_ASK_LATER_DELAY = TimeSpan.FromDays(60);

        public static readonly TimeSpan APP_RATING_MINIMUM_TIME_DELAY = TimeSpan.FromDays(2);

        /// <summary>
        /// The tablet grid is 4 columns by 1 line and the phone grid 2 by 2, so both hold 4 items.
        /// Dimensions.GetNsHomeSectionItemWidth divides the screen's shorter side by this column
        /// count.
        /// </summary>
        public static readonly int BUSINESS_HOME_PAGE_COLUMN_COUNT = DeviceUtils.IsTablet ? 4 : 2;

        public static readonly int BUSINESS_HOME_PAGE_LINE_COUNT = DeviceUtils.IsTablet ? 1 : 2;

        public const string REDIRECT_OPERATOR_URL_BEGIN = "stingraymusic://operator";

        public const string REDIRECT_INTENT_URL_BEGIN = "intent://";

        public const string REDIRECT_APP_STORE_URL_BEGIN = "itms-apps";

        public const string SVN_REVISION = "";

        //Product
        public const string MUSIC_PRODUCT = "MUSIC";
        public const string BUSINESS_PRODUCT = "MUSIC_BUSINESS";

        public const string CLIENT_APP_BUSINESS = "BUSINESS_MOBILE";
        public const string CLIENT_APP_MUSIC = "MUSIC_MOBILE";

        public const string LOGGING_CHANNEL = "galaxie_ui";
        public const string LOGGING_AUTO_CHANNEL = "galaxie_auto";

        public const int APP_RATING_MINIMUM_NUMBER_OF_LAUNCHES = 5;

        public const int APP_RATING_MINIMUM_NUMBER_OF_POINTS = 100;

        public const string CHROMECAST_APP_ID = "YOUR_CHROMECAST_APP_ID";
        public const string CHROMECAST_DEV_APP_ID = "YOUR_CHROMECAST_DEV_APP_ID";
        public const string CHROMECAST_STAGE_APP_ID = "YOUR_CHROMECAST_STAGE_APP_ID";

        public const string CHROMECAST_TEST_APP_ID = "YOUR_CHROMECAST_TEST_APP_ID";
        /// <summary>
        /// The urn:x-cast: prefix marks a custom message namespace on the Google Cast platform.
        /// </summary>
        public const string CHROMECAST_NAMESPACE = "urn:x-cast:com.stingray.music.chromecast";

        public const int PLAYER_EXPAND_COLLAPSE_DURATION = 350;

        public const int PAGE_TRANSITION_ANIMATION_LENGTH_MS = 250;

        /// <summary>
        /// 6000 ms is six seconds.
        /// </summary>
        public const int HERO_BANNER_AUTOMATIC_SCROLL_DELAY_MS = 6000;

        public const int MAX_CHANNEL_FILTER_TAG_COUNT = 3;

        public const string PARAMETER_AB_TESTING_GROUP = "abTestingGroup";

        public const string PARAMETER_EMAIL = "email";

        public const string PARAMETER_EXCEPTION = "exception";

        public const string PARAMETER_PRODUCT = "product";

        public const string PARAMETER_PRODUCT_TRANSACTION = "transaction";

        public const int LIMITED_SKIP_DEFAULT_NUMBER = 6;

        /// <summary>
        /// 3600 seconds is one hour.
        /// </summary>
        public const int LIMITED_SKIP_TIME_TO_REFRESH_IN_SEC = 3600;

        public const int AUTO_SKIP_TIME = 5000; // in ms

        public const string MC_APP_ID = "YOUR_MARKETING_CLOUD_APP_ID";
        public const string MC_ACCESS_TOKEN = "YOUR_MARKETING_CLOUD_ACCESS_TOKEN";
        public const string MC_MID = "YOUR_MARKETING_CLOUD_MID";
        public const string MC_SENDER_ID = "YOUR_MARKETING_CLOUD_SENDER_ID";
        public const string MC_SERVER_URL = "https://marketing-tenant.example/";
    }
}
