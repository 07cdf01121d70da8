/*
 * Holds the page ids as compile-time string constants, one per page, each valued as the lower-case
 * form of its own name (PAGE_HOME is "page_home"). Because they are const, each use is copied into
 * the calling assembly when that assembly is built, so a changed value reaches other assemblies
 * only after they are rebuilt.
 */
namespace Galaxie.Core.Command
{
    /// <summary>
    /// Page ids given to the controllers CommandManager creates; ScreenIdentifier maps them to the
    /// analytics screen names.
    /// </summary>
    public static class Screens
    {
        /// <summary>
        /// Members run in ordinal order of their names. A new id keeps that order and follows the
        /// same rule, its name lower-cased, so every value stays distinct.
        /// </summary>
        public const string PAGE_ABOUT = "page_about";
        public const string PAGE_ACCOUNT_MANAGEMENT = "page_account_management";
        public const string PAGE_ALARM_TIMER = "page_alarm_timer";
        public const string PAGE_AUDIO_QUALITY_SELECTION = "page_audio_quality_selection";
        public const string PAGE_AUTHENTICATION_SELECTION = "page_authentication_selection";
        public const string PAGE_AUTHENTICATION_SUCCESS = "page_authentication_success";
        public const string PAGE_BROWSE_RADIO = "page_browse_radio";
        public const string PAGE_CHANNEL_INFO = "page_channel_info";
        /// <summary>
        /// An id that extends another, like this one after page_channel_info, is still a separate
        /// value, and nothing in this class links the two.
        /// </summary>
        public const string PAGE_CHANNEL_INFO_FINETUNE = "page_channel_info_finetune";
        public const string PAGE_CHANNEL_LIST = "page_channel_list";
        public const string PAGE_CONTACT_AGREEMENT = "page_contact_agreement";
        public const string PAGE_CONTACT_US = "page_contact_us";
        public const string PAGE_CONTACT_US_INFO = "page_contact_us_info";
        public const string PAGE_CREATE_ACCOUNT = "page_create_account";
        public const string PAGE_CREATE_ACCOUNT_SUGGESTION = "page_create_account_suggestion";
        public const string PAGE_DEV_SETTINGS = "page_dev_settings";
        public const string PAGE_EULA_AGREEMENT = "page_eula_agreement";
        public const string PAGE_EXCLUSIVITIES_LIST = "page_exclusivities_list";
        public const string PAGE_HISTORY_DETAIL = "page_history_detail";
        public const string PAGE_HOME = "page_home";
        public const string PAGE_LANDING = "page_landing";
        public const string PAGE_LEGAL_EULA = "page_legal_eula";
        public const string PAGE_LEGAL_PRIVACY = "page_legal_privacy";
        /// <summary>
        /// LOGS_SETTINGS comes before LOG_ON because in ordinal order the letter S sorts before the
        /// underscore.
        /// </summary>
        public const string PAGE_LOGS_SETTINGS = "page_logs_settings";
        public const string PAGE_LOG_ON = "page_log_on";
        public const string PAGE_MOST_POPULAR = "page_most_popular";
        public const string PAGE_MY_CHANNEL = "page_my_channel";
        public const string PAGE_MY_HISTORY = "page_my_history";
        public const string PAGE_NEW_CHANNELS = "page_new_channels";
        public const string PAGE_ONBOARDING = "page_onboarding";
        /// <summary>
        /// The numbered ids keep their digit in the value, so PAGE_PAIRING_1 is "page_pairing_1".
        /// Digits sort before letters, so PAIRING_DETECT follows the three numbered ones.
        /// </summary>
        public const string PAGE_PAIRING_1 = "page_pairing_1";
        public const string PAGE_PAIRING_2 = "page_pairing_2";
        public const string PAGE_PAIRING_3 = "page_pairing_3";
        public const string PAGE_PAIRING_DETECT = "page_pairing_detect";
        public const string PAGE_PERMANENT_PROFILE = "page_permanent_profile";
        public const string PAGE_PREAUTHORIZATION = "page_preauthorization";
        public const string PAGE_PROFILE_SELECTION = "page_profile_selection";
        public const string PAGE_PROVIDER_LIST = "page_provider_list";
        public const string PAGE_PROVIDER_LOG_ON = "page_provider_log_on";
        public const string PAGE_PROVIDER_SPLASH = "page_provider_splash";
        public const string PAGE_RECOMMENDATIONS_LIST = "page_recommendations_list";
        public const string PAGE_RECOMMENDATIONS_MORE = "page_recommendations_more";
        public const string PAGE_SEARCH = "page_search";
        public const string PAGE_SEARCH_ALL_ARTIST = "page_search_all_artist";
        public const string PAGE_SEARCH_ALL_CHANNEL = "page_search_all_channel";
        public const string PAGE_SEARCH_ALL_TAG = "page_search_all_tag";
        public const string PAGE_SETTINGS = "page_settings";
        public const string PAGE_SHUTDOWN_TIMER = "page_shutdown_timer";
        /// <summary>
        /// Like every other value here, this one is the constant's name lower-cased. A typo in the
        /// value would break that match without any compiler error.
        /// </summary>
        public const string PAGE_SPLASH = "page_splash";
        public const string PAGE_SUBSCRIPTION = "page_subscription";
        public const string PAGE_TESTS_SETTINGS = "page_tests_settings";
        public const string PAGE_TOP_PROVIDER = "page_top_provider";
        public const string PAGE_UPGRADE_SUGGESTION = "page_upgrade_suggestion";
        public const string PAGE_VIBE_CATEGORY = "page_vibe_category";
        public const string PAGE_VIBE_MIXER = "page_vibe_mixer";
        public const string PAGE_VIBE_SELECTOR = "page_vibe_selector";
        /// <summary>
        /// Last by name, so a new id that sorts after WATERMARK goes below this line.
        /// </summary>
        public const string PAGE_WATERMARK = "page_watermark";
    }
}
