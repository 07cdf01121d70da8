/*
 * Declares the enums that key the developer settings controls, and the contract for the app's
 * persistent settings. Each DevSettings enum names one kind of control (buttons, edit texts, texts
 * and toggles), and DevSettingsApplyType lists None followed by reload, restart and log off.
 * IAppSettings mixes get-only values with read-write settings, reports changes through a
 * PropertyChanged event and an OnSettingsUpdated callback, and declares LoadSettings,
 * StoreSettings and StoreLogSettings as its persistence calls.
 */
using Galaxie.Core.Features;
using System;
using Communication.Galaxie.Model;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.Immutable;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Model
{
	/// <summary>
	/// None is declared first and so has the value 0, which makes a default-initialised
	/// DevSettingsApplyType equal None.
	/// </summary>
	public enum DevSettingsApplyType
	{
		None,
		NeedReload,
		NeedRestart,
		NeedLogOff
	}

	/// <summary>
	/// These control enums use implicit values in declaration order, so inserting a member shifts
	/// the value of every later member.
	/// </summary>
	public enum DevSettingsButton
	{
		ApplyChanges,
		CleanupTransactions,
		GetCurrentTrackInfo,
		LogOut,
		RefreshSession,
		ResetAppRating,
		ResetLastTunedChannelId,
		TemporarilyInvalidateSubscription,
		ChooseUrlFromList,
		ChooseIpAddressFromList,
		ResetForceFeatures,
		ChangeViewTestsSettings,
		ChangeViewLogSettings,
		ResetAutoDetectedProviderRefusedList,
		ResetOnboarding
	}

	public enum DevSettingsEditText
	{
		AutoSkipEditText,
		ChromecastAppID,
		IpAddress,
		NumberOfSkipsAvailable,
		SimCarrierName,
		SkipRefresh,
		UrlGx,
		UrlMma
	}

	public enum DevSettingsText
	{
		Info,
		MarketingCloudId,
		CleanupTransactions,
		AppRatingPoints
	}

	public enum DevSettingsToggle
	{
		AlertMessageDisplay,
		AppRatingDisableDays,
		AppRatingDisableLaunches,
		AppRatingDisablePoints,
		AppRatingSettingsDisplay,
		AppRatingAddPointsNotificationEnabled,
		AutoSkipToggle,
		BannerAdsFastRefreshEnabled,
		BypassEnabled,
		CustomMmaEnabled,
		DisablePrerollDelay,
		ProviderLogOnTesting,
		SegmentDebug
	}

	public interface IAppSettings
	{
		/// <summary>
		/// DeviceId and LogsSettingsList are get-only here; the interface's one member that takes
		/// new log settings is StoreLogSettings, which receives cell models.
		/// </summary>
		string DeviceId { get; }

		IImmutableList<LogItem> LogsSettingsList { get; }

		string ApiBaseUrl { get; set; }

		string ApiMMABaseUrl { get; set; }

		bool AppRatingAddPointsNotificationEnabled { get; set; }

		bool AppRatingDebugLaterDelay { get; set; }

		bool AppRatingDisableDays { get; set; }

		bool AppRatingDisableLaunches { get; set; }

		bool AppRatingDisablePoints { get; set; }

		bool AudioQualityProviderGotIt { get; set; }

		bool AutoPlayOnStart { get; set; }

		bool BannerAdsFastRefresh { get; set; }

		bool Bypass { get; set; }

		string CurrentSongInfo { get; set; }

		string CustomChromecastAppID { get; set; }

		bool CustomMMAEnabled { get; set; }

		bool DelayBetweenPrerollsDisabled { get; set; }

		bool EnableChromecast { get; set; }

		/// <summary>
		/// Exposed as a mutable List through a setter, so it can be replaced whole or edited in
		/// place.
		/// </summary>
		List<ForceFeature> ForceFeatures { get; set; }

		string IPAddress { get; set; }

		DateTime LastDateForGracePeriodPopup { get; set; }

		string LastTunedChannelId { get; set; }

		string LastUsedEmailAddress { get; set; }

		/// <summary>
		/// A settable Action rather than an event, so assigning it replaces any earlier handler
		/// instead of adding to it.
		/// </summary>
		Action OnSettingsUpdated { get; set; }

		bool ProviderLogOnTesting { get; set; }

		bool QualityControlEnabled { get; set; }

		bool ShowSmartTunerTip { get; set; }

		string SimCarrierName { get; set; }

		TimeSpan SleepTimerDuration { get; set; }

		bool SmartTunerDisplay { get; set; }

		/// <summary>
		/// Unlike OnSettingsUpdated, this standard PropertyChanged event can have several
		/// subscribers.
		/// </summary>
		event PropertyChangedEventHandler PropertyChanged;

		void LoadSettings();

		void StoreLogSettings(IEnumerable<ICellModel> newSettings);

		void StoreSettings();
	}
}
