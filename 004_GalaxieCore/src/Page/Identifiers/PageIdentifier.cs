/*
 * Holds the string keys that name each page, popup and overlay, so code that opens or recognises a
 * screen compares against one shared constant instead of repeating a literal. The class has no
 * state and no methods, and every member is a compile-time const string. C# copies const values
 * into each assembly that reads them, so a changed value only reaches other assemblies after they
 * are rebuilt. Keys are matched as exact strings, so a value must not be edited to match its
 * constant's name without updating every stored or compared copy. No two constants here share a
 * value, so a switch over them has no duplicate case labels.
 */
namespace Galaxie.Core.Page.Identifiers
{
	/// <summary>
	/// Static, so it cannot be instantiated; callers reach keys as PageIdentifier.HOME and so on.
	/// </summary>
	public static class PageIdentifier
	{
		public const string ABOUT = "page_about";
		public const string ACCOUNT = "page_account_management";
		public const string AUDIO_QUALITY_SELECTION = "page_audio_quality_selection";
		public const string AUTHENTICATION_SUCCESS = "page_authentication_success";

		public const string BLOCKED_ARTISTS = "page_blocked_artists";
		public const string BLOCKED_TRACKS = "page_blocked_tracks";
		public const string BROWSE_RADIO = "page_browse_radio";

		/// <summary>
		/// The three channel filter keys use the "page_vibe_" prefix rather than wording that
		/// matches their constant names, so any lookup by raw string must use that prefix.
		/// </summary>
		public const string CHANNEL_FILTER_CATEGORY = "page_vibe_category";
		public const string CHANNEL_FILTER_MIXER = "page_vibe_mixer";
		public const string CHANNEL_FILTER_SELECTOR = "page_vibe_selector";

		public const string CHANNEL_INFO = "page_channel_info";
		public const string CHANNEL_INFO_ARTIST = "page_channel_info_artist";
		public const string CHANNEL_INFO_DESC = "page_channel_info_desc";
		/// <summary>
		/// The value writes fine tune as the single word "finetune", unlike the underscored
		/// constant name.
		/// </summary>
		public const string CHANNEL_INFO_FINE_TUNE = "page_channel_info_finetune";
		public const string CHANNEL_INFO_PROGRAMMER = "page_channel_info_programmer";
		public const string CHANNEL_INFO_RELATED = "page_channel_info_related";
		public const string CHANNEL_INFO_STANDARD = "page_channel_info_standard";

		public const string CHANNEL_LIST = "page_channel_list";

		public const string CONTACT_AGREEMENT = "page_contact_agreement";
		public const string CONTACT_US = "page_contact_us";
		public const string CONTACT_US_INFO = "page_contact_us_info";

		public const string CREATE_ACCOUNT = "page_create_account";
		public const string CREATE_ACCOUNT_SUGGESTION = "page_create_account_suggestion";

		public const string DEV_SETTINGS = "page_dev_settings";
		/// <summary>
		/// Like PLAYER, POP_UP_MENU, POP_UP_SLEEP_TIMER, EDIT_CHANNEL_MIX and CHATTER, this value
		/// has no "page_" prefix, so code that picks out keys by that prefix will not match it.
		/// </summary>
		public const string DIALOG_BOX = "diablog_box";

		public const string EDIT_CHANNEL_MIX = "edit_channel_mix";
		public const string EULA_AGREEMENT = "page_eula_agreement";
		public const string EXCLUSIVITIES_LIST = "page_exclusivities_list";

		public const string GENRES = "page_genres";

		public const string HISTORY_DETAIL = "page_history_detail";
		public const string HOME = "page_home";

		public const string LANDING = "page_landing";
		public const string LEGAL_EULA = "page_legal_eula";
		public const string LEGAL_PRIVACY = "page_legal_privacy";
		public const string LIKEABLE_PAGE = "page_likeable";
		public const string LOADING = "page_loading";
		public const string LOG_ON = "page_log_on";
		/// <summary>
		/// The value joins "logon" into one word while LOG_ON uses "page_log_on", so the two keys
		/// differ by more than a suffix.
		/// </summary>
		public const string LOG_ON_SELECTION = "page_logon_selection";
		public const string LOGS_SETTINGS = "page_logs_settings";

		public const string MOST_POPULAR = "page_most_popular";
		public const string MY_ARTISTS = "page_my_artists";
		public const string MY_CHANNEL = "page_my_channel";
		public const string MY_HISTORY = "page_my_history";
		public const string MY_PREFERENCES = "page_my_preferences";

		public const string ONBOARDING = "page_onboarding";
		public const string MY_TRACKS = "page_my_tracks";

		public const string NEW_CHANNELS = "page_new_channels";

		public const string PAIRING_1 = "page_pairing_1";
		public const string PAIRING_2 = "page_pairing_2";
		public const string PAIRING_3 = "page_pairing_3";
		public const string PAIRING_CODE_SHARE = "page_pairing_code_share";
		public const string PAIRING_DETECT = "page_pairing_detect";
		public const string PERMANENT_PROFILE = "page_permanent_profile";
		/// <summary>
		/// The player key is a bare word with no "page_" prefix.
		/// </summary>
		public const string PLAYER = "player";
		public const string POP_UP_MENU = "pop_up_menu";
		public const string POP_UP_SLEEP_TIMER = "pop_up_sleep_timer";
		public const string POSTPONE_AUTHENTICATION = "page_postpone_authentication";
		public const string PREAUTHORIZATION = "page_preauthorization";
		public const string PROFILE_SELECTION = "page_profile_selection";
		public const string PROVIDER_LIST = "page_provider_list";
		public const string PROVIDER_LOG_ON = "page_provider_log_on";
		public const string PROVIDER_SPLASH = "page_provider_splash";

		public const string RECOMMENDATIONS_LIST = "page_recommendations_list";
		public const string RECOMMENDATIONS_MORE = "page_recommendations_more";

		public const string SEARCH = "page_search";
		public const string SEARCH_ALL_ARTIST = "page_search_all_artist";
		public const string SEARCH_ALL_CHANNEL = "page_search_all_channel";
		public const string SEARCH_ALL_TAG = "page_search_all_tag";
		public const string SETTINGS = "page_settings";
		public const string SHUTDOWN_TIMER = "page_shutdown_timer";
		/// <summary>
		/// The value omits "signup" and differs from AUTHENTICATION_SUCCESS's
		/// "page_authentication_success" only in its last word.
		/// </summary>
		public const string SIGNUP_AUTHENTICATION_SELECTION = "page_authentication_selection";
		public const string SIGNUP_METHOD_SELECTION = "page_signup_method_selection";
		/// <summary>
		/// SLEEP_TIMER maps to "page_alarm_timer", and SHUTDOWN_TIMER and POP_UP_SLEEP_TIMER each
		/// have their own key, so the three are three distinct keys.
		/// </summary>
		public const string SLEEP_TIMER = "page_alarm_timer";
		public const string SPLASH = "page_splash";
		public const string STORE = "page_store";
		public const string SUBSCRIPTION = "page_subscription";

		public const string TESTS_SETTINGS = "page_tests_settings";
		public const string TOP_PROVIDER = "page_top_provider";
		public const string TUNER = "page_tuner";

		public const string UPGRADE_SUGGESTION = "page_upgrade_suggestion";

		public const string WATERMARK = "page_watermark";
		public const string WEBPLAYER_QRCODE_SCANNER = "page_webplayer_qrcode_scanner";

		/// <summary>
		/// Declared last and out of the alphabetical grouping; its value also has no "page_"
		/// prefix.
		/// </summary>
		public const string CHATTER = "chatter";
	}
}
