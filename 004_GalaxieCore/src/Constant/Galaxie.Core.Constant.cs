/*
 * Shared compile-time values for the core layer. CoreConstants groups event names (EVENT_), event
 * option values (EVENT_OPTIONS_, EVENT_OPTION_), page names (PAGE_) and feature keys (FEATURE_).
 * LayerName holds layer identifiers, and the enums below name UI states and choices. Nothing here
 * has behaviour, so other code compares against or passes along these exact strings and members.
 * The strings are const, so a compiled assembly keeps the value it saw when it was built, and a
 * changed value reaches it only after a rebuild.
 */
using System;

namespace Galaxie.Core.Constant;

/// <summary>
/// Some names here share one value, for example DEEPLINK and EVENT_DEEPLINK, or EVENT_WATERMARK and
/// PAGE_WATERMARK. A string alone cannot tell which constant produced it, and a single switch
/// cannot use two equal constants as separate case labels.
/// </summary>
public static class CoreConstants
{
	public const string AUTOTUNE = "AutoTune";

	/// <summary>
	/// Same text as EVENT_DEEPLINK, so comparing against either constant matches exactly the same
	/// strings.
	/// </summary>
	public const string DEEPLINK = "DeepLink";

	public const string LOGGING_CHANNEL = "galaxie_core";

	public const string EVENT_APPLE = "Apple";

	public const string EVENT_AUDIO_QUALITY_CELLULAR = "AudioQualityCellular";

	public const string EVENT_AUDIO_QUALITY_WIFI = "AudioQualityWifi";

	public const string EVENT_CAR_PLAYER_ACTION = "CarPlayerAction";

	public const string EVENT_CAR_VOICE_SEARCH = "CarVoiceSearch";

	public const string EVENT_DEEPLINK = "DeepLink";

	/// <summary>
	/// Lower case, while most event values here are Pascal case, so an exact string comparison must
	/// use this casing.
	/// </summary>
	public const string EVENT_DEEPLINK_DEFAULT_TOKEN = "share";

	public const string EVENT_EULA = "Eula";

	public const string EVENT_FACEBOOK = "Facebook";

	public const string EVENT_HERO_BANNER = "HeroBanner";

	public const string EVENT_LINK_NAVIGATION = "LinkNavigation";

	public const string EVENT_LOADING_SECTION_ERROR = "SectionLoadingError";

	public const string EVENT_LOGIN_REFRESH = "LoginRefresh";

	public const string EVENT_NAVIGATE = "Navigate";

	/// <summary>
	/// From here to EVENT_OPTIONS_SUCCESS the values are generic one-word verbs rather than full
	/// event names, so the same text can turn up in several contexts.
	/// </summary>
	public const string EVENT_OPTIONS_ADD = "Add";

	public const string EVENT_OPTIONS_ATTEMPT = "Attempt";

	public const string EVENT_OPTIONS_CANCEL = "Cancel";

	public const string EVENT_OPTIONS_EDIT = "Edit";

	public const string EVENT_OPTIONS_FAIL = "Fail";

	public const string EVENT_OPTIONS_INFO = "Info";

	public const string EVENT_OPTIONS_PAUSE = "Pause";

	public const string EVENT_OPTIONS_REMOVE = "Remove";

	public const string EVENT_OPTIONS_RESET = "Reset";

	public const string EVENT_OPTIONS_START = "Start";

	public const string EVENT_OPTIONS_SUCCESS = "Success";

	/// <summary>
	/// Same value as PAGE_PAIRING_CODE.
	/// </summary>
	public const string EVENT_PAIRING_CODE = "PairingCode";

	public const string EVENT_PREAUTHORIZATION = "Preauthorization";

	public const string EVENT_SCANNING_QR = "ScanningQR";

	public const string EVENT_SECTION_NAVIGATION = "SectionNavigation";

	public const string EVENT_SHARE = "Share";

	/// <summary>
	/// The three smart tuner values are camel case, unlike the Pascal case event values around
	/// them.
	/// </summary>
	public const string EVENT_SMART_TUNER = "smartTuner";

	public const string EVENT_SMART_TUNER_OPTION_ACTION_BUTTON = "smartTunerButton";

	public const string EVENT_SMART_TUNER_OPTION_ACTION_SELECTOR = "smartTunerSelector";

	public const string EVENT_SSO = "SSO";

	public const string EVENT_TIMER = "Timer";

	public const string EVENT_TUNE = "Tune";

	public const string EVENT_TUNE_OPTIONS_CHANNEL = "Channel";

	public const string EVENT_UPGRADE_PRESS = "UpgradePress";

	public const string EVENT_CREATE_ACCOUNT_PRESS = "CreateAccountPress";

	public const string EVENT_CHANNEL_FILTER_TAG_ACTION = "ChannelFilterTagAction";

	public const string EVENT_VIEW_ALL = "ViewAll";

	public const string EVENT_VOICEIDERROR = "VoiceIdError";

	/// <summary>
	/// Same value as PAGE_WATERMARK.
	/// </summary>
	public const string EVENT_WATERMARK = "Watermark";

	public const string EVENT_WIDGET = "Widget";

	public const string EVENT_WIFI_ONLY = "WifiOnly";

	public const string EVENT_PREROLL_ADS = "PrerollAds";

	public const string EVENT_PRESS_SUBSCRIBE = "PressSubscribe";

	public const string EVENT_PRODUCT_LOADED = "ProductLoaded";

	public const string EVENT_PURCHASE_CANCELLED = "PurchaseCancelled";

	public const string EVENT_PURCHASE_COMPLETED = "PurchaseCompleted";

	public const string EVENT_PURCHASE_ERROR_PRODUCT_REQUEST_FAILED = "ProductRequestFailed";

	public const string EVENT_PURCHASE_FAILED = "PurchaseFailed";

	public const string EVENT_PURCHASE_VALIDATION_FAILED = "PurchaseValidationFailed";

	public const string EVENT_PURCHASE_VALIDATION_SUCCESS = "PurchaseValidationSuccess";

	public const string EVENT_RECEIPT_RESTORE_FAILED = "ReceiptRestoreFailed";

	public const string EVENT_RECEIPT_RESTORE_SUCCESS = "ReceiptRestoreSuccess";

	/// <summary>
	/// The name and the value differ here: EVENT_REFRESH_RECEIPT holds "RefreshReceiptStart" and
	/// EVENT_RESTORE_PURCHASE holds "RestoreRequestStart". A search by value finds them only under
	/// the Start suffix.
	/// </summary>
	public const string EVENT_REFRESH_RECEIPT = "RefreshReceiptStart";

	public const string EVENT_REFRESH_RECEIPT_FAILED = "RefreshReceiptFailed";

	public const string EVENT_REFRESH_RECEIPT_SUCCESS = "RefreshReceiptSuccess";

	public const string EVENT_RESTORE_PURCHASE = "RestoreRequestStart";

	public const string EVENT_RESTORE_PURCHASE_FAILED = "RestoreRequestFailed";

	public const string EVENT_RESTORE_PURCHASE_NOTHING = "RestoreRequestNothing";

	public const string EVENT_RESTORE_PURCHASE_SUCCESS = "RestoreRequestSuccess";

	public const string EVENT_RESTORE_VALIDATION_FAILED = "RestoreValidationFailed";

	public const string EVENT_RESTORE_VALIDATION_SUCCESS = "RestoreValidationSuccess";

	/// <summary>
	/// The value is "MarketingCampaign", not a form of the constant's own name, while the
	/// EVENT_OPTION_AD_ keys below all begin with "Ad".
	/// </summary>
	public const string EVENT_AD_CAMPAIGN = "MarketingCampaign";

	public const string EVENT_OPTION_AD_CAMPAIGN_DATA = "AdCampaignData";

	public const string EVENT_OPTION_AD_CAMPAIGN_ID = "AdCampaignID";

	public const string EVENT_OPTION_AD_CAMPAIGN_NAME = "AdCampaignName";

	public const string EVENT_OPTION_AD_CAMPAIGN_TYPE = "AdCampaignType";

	public const string EVENT_OPTION_AD_CLICK_DATE = "AdClickDate";

	public const string EVENT_OPTION_AD_CONVERSION_DATE = "AdConversionDate";

	public const string PAGE_ACCOUNT = "Account";

	public const string PAGE_ALL_PROVIDER_LIST = "AllProviderList";

	public const string PAGE_APPLE_LOGON = "AppleLogOn";

	public const string PAGE_AUTHENTICATION_SUCCESS = "AuthenticationSuccess";

	public const string PAGE_CHANNEL_FILTER_MIXER = "ChannelFilterMixer";

	public const string PAGE_CHANNEL_INFO = "ChannelInfo";

	public const string PAGE_CLOCK = "Clock";

	public const string PAGE_COVER_VIEW = "CoverView";

	public const string PAGE_CREATE_ACCOUNT = "CreateAccount";

	public const string PAGE_EULA_AGREEMENT = "EulaAgreement";

	public const string PAGE_FACEBOOK_LOGON = "FacebookLogOn";

	public const string PAGE_GENRES = "Genres";

	public const string PAGE_HOME = "Home";

	public const string PAGE_LANDING = "Landing";

	public const string PAGE_LOGON = "LogOn";

	public const string PAGE_PAIRING_CODE = "PairingCode";

	public const string PAGE_PAIRING_PAGE1 = "PairingPage1";

	public const string PAGE_PAIRING_PAGE2 = "PairingPage2";

	public const string PAGE_PAIRING_PAGE3 = "PairingPage3";

	public const string PAGE_POPUP_MENU = "PopupMenu";

	public const string PAGE_POSTPONE_AUTHENTICATION = "PostponeAuthentication";

	public const string PAGE_PREAUTHORIZATION_AVAILABLE = "PreauthorizationAvailable";

	public const string PAGE_SEARCH = "Search";

	public const string PAGE_SPECIAL_OFFERS_AGREEMENT = "SpecialOffersAgreement";

	public const string PAGE_SPLASH = "Splash";

	public const string PAGE_SSO_WEB = "SSOWeb";

	public const string PAGE_TOP_PROVIDERS = "TopProviders";

	public const string PAGE_TUNER = "Tuner";

	public const string PAGE_WATERMARK = "Watermark";

	/// <summary>
	/// Feature keys are upper snake case, apart from the four FEATURE_TEST_ keys further down.
	/// </summary>
	public const string FEATURE_ADS_AUDIO = "ADS_AUDIO";

	public const string FEATURE_ADS_BANNER = "ADS_BANNER";

	public const string FEATURE_ADS_INTERSTITIAL = "ADS_INTERSTITIAL";

	public const string FEATURE_ADS_PREROLL = "ADS_PREROLL";

	public const string FEATURE_ADS_HOMEPAGE = "ADS_HOMEPAGE";

	public const string FEATURE_ANONYMOUS_LOGIN = "ANONYMOUS_LOGIN";

	/// <summary>
	/// FEATURE_AUDIO_QUALITY and FEATURE_LIMITED_AUDIO_QUALITY both hold "LIMITED_AUDIO_QUALITY",
	/// so they select the same key and cannot both be case labels in one switch.
	/// </summary>
	public const string FEATURE_AUDIO_QUALITY = "LIMITED_AUDIO_QUALITY";

	public const string FEATURE_BUSINESS_SWIMLANES = "BUSINESS_SWIMLANES";

	public const string FEATURE_CHANNEL_BLENDER = "CHANNEL_BLENDER";

	public const string FEATURE_CHANNEL_TUNER = "CHANNEL_TUNER";

	public const string FEATURE_COMMUNICATION = "COMMUNICATION";

	public const string FEATURE_CREATE_LOGIN_INCENTIVE = "CREATE_LOGIN_INCENTIVE";

	public const string FEATURE_EXCLUSIVITIES = "EXCLUSIVITIES";

	public const string FEATURE_FREE_MODE = "FREE_MODE";

	public const string FEATURE_FREE_MODE_AVAILABLE = "FREE_MODE_AVAILABLE";

	/// <summary>
	/// Equal to FEATURE_AUDIO_QUALITY.
	/// </summary>
	public const string FEATURE_LIMITED_AUDIO_QUALITY = "LIMITED_AUDIO_QUALITY";

	public const string FEATURE_LINK_IDENTITY_TO_ACCOUNT = "LINK_IDENTITY_TO_ACCOUNT";

	public const string FEATURE_LOGIN_FLOW_OPERATOR_FIRST = "LOGIN_FLOW_OPERATOR_FIRST";

	public const string FEATURE_MOST_POPULAR = "MOST_POPULAR";

	public const string FEATURE_MUSIC_AUTHORIZATION = "MUSIC_AUTHORIZATION";

	public const string FEATURE_MY_CHANNELS = "MY_CHANNELS";

	public const string FEATURE_MY_PREFERENCES = "MY_PREFERENCES";

	public const string FEATURE_NEW_RELEASES = "NEW_RELEASES";

	public const string FEATURE_PERSISTENT_SESSION = "PERSISTENT_SESSION";

	public const string FEATURE_PERSONALIZED_RECOMMENDATIONS = "PERSONALIZED_RECOMMENDATIONS";

	public const string FEATURE_PRIVACY_POLICY = "PRIVACY_POLICY";

	public const string FEATURE_REFRESH_EXCLUSIVITIES = "REFRESH_EXCLUSIVITIES";

	public const string FEATURE_RELATED_CHANNELS = "RELATED_CHANNELS";

	public const string FEATURE_SHARE_CHANNEL = "SHARE_CHANNEL";

	public const string FEATURE_SONG_SKIP = "SONG_SKIP";

	public const string FEATURE_SUBSCRIPTION_AVAILABLE = "SUBSCRIPTION_AVAILABLE";

	public const string FEATURE_TERMS_OF_USE = "TERMS_OF_USE";

	public const string FEATURE_VIBES = "VIBES";

	/// <summary>
	/// The FEATURE_TEST_ values use mixed or lower case, such as "Music_android_Subscription_Price"
	/// and "onboarding_type", so a case-sensitive lookup must spell them exactly as written.
	/// </summary>
	public const string FEATURE_TEST_ANDROID_SUBSCRIPTION_PRICE = "Music_android_Subscription_Price";

	public const string FEATURE_TEST_IOS_SUBSCRIPTION_PRICE = "Music_ios_Subscription_Price";

	public const string FEATURE_TEST_REMOVE_ADS_STRING = "remove_ads_string";

	public const string FEATURE_TEST_ONBOARDING_TYPE = "onboarding_type";

	public const string FEATURE_BLOCK_LIKE_CHANNEL_ACTION = "BLOCK_LIKE_CHANNEL_ACTION";

	public const string FEATURE_BLOCK_LIKE_TRACK_ARTIST_ACTION = "BLOCK_LIKE_TRACK_ARTIST_ACTION";

	public const string FEATURE_BLOCK_SKIP_ACTION = "BLOCK_SKIP_ACTION";

	public const string FEATURE_BLOCK_PROFILE_ACTION = "BLOCK_PROFILE_ACTION";
}
/// <summary>
/// Members are numbered from 0 in order (Default 0, Settings 1, Exclusivities 2), so inserting a
/// member earlier shifts the numbers of those after it.
/// </summary>
public enum HeaderStyle
{
	Default,
	Settings,
	Exclusivities
}
/// <summary>
/// Each value is a distinct lowercase string ending in "_layer".
/// </summary>
public static class LayerName
{
	public const string ALERT = "alert_layer";

	public const string CONTEXT_MENU = "contextmenu_layer";

	public const string LOADER = "loader_layer";

	public const string PLAYER = "player_layer";

	public const string PREROLL = "preroll_layer";

	public const string TOAST = "toast_layer";

	public const string TOP_LAYER = "top_layer";
}
/// <summary>
/// Because of [Flags] and the power-of-two values, members combine with |: Channel | Track is 5,
/// and all three together are 7.
/// </summary>
[Flags]
public enum LikeMenuItem
{
	/// <summary>
	/// Because None is 0, HasFlag(LikeMenuItem.None) is true for every value, so test for "no
	/// items" with == None instead.
	/// </summary>
	None = 0,
	Channel = 1,
	Artist = 2,
	Track = 4
}
public enum LikeableListContext
{
	ChannelInfo,
	Profile
}
/// <summary>
/// Unset is 0, which is also the value of any field of this type that was never assigned.
/// </summary>
public enum LogOnFlowType
{
	Unset,
	Operator
}
public enum LoginPage
{
	LogOn,
	CreateAccount
}
/// <summary>
/// DisplayMoreInfo is an alias of DisplayTrackInfo (both are 1), so the enum has only two distinct
/// states. Comparisons cannot tell the two names apart, and a switch may list only one of them.
/// </summary>
public enum NowPlayingTimerState
{
	DisplayChannelName,
	DisplayTrackInfo,
	DisplayMoreInfo = DisplayTrackInfo
}
/// <summary>
/// Play is 0, the default of an unassigned PlayButtonState.
/// </summary>
public enum PlayButtonState
{
	Play,
	Stop
}
/// <summary>
/// Values run from 0 to 10 in declaration order (WebPlayerAccess 0 through Pairing 10), so any cast
/// to or from int depends on that order.
/// </summary>
public enum SettingsIconType
{
	WebPlayerAccess,
	Account,
	SleepTimer,
	NetworkAudioQuality,
	About,
	Profile,
	Communication,
	Autoplay,
	SmartTuner,
	Offline,
	Pairing
}
