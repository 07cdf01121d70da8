/*
 * Command enums and view contracts for the about, account, audio quality, shutdown timer and
 * browse screens. Each view raises user intents as events, either OnCommand or the
 * OnChange...Intent events, and takes state back through its Set and Update methods. A listener
 * therefore subscribes to the events and pushes values in.
 */
using System;
using System.Collections.Immutable;
using Communication.Galaxie;
using Galaxie.Core.Constant;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Component;
using Galaxie.Core.Page.List.Model;
using Galaxie.Core.Service;
using MobileAPI.Model;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style;

namespace Galaxie.Core.Page.Controller;

public enum AboutCommand
{
	ContactUs,
	EULA,
	Logo,
	PrivacyPolicy
}
/// <summary>
/// LogOff is 8, and ManageCyrodorAccount shares that value, so a command handler cannot tell the
/// two apart and a switch may list only one of them.
/// </summary>
public enum AccountCommand
{
	Authorize,
	ExtendPeriod,
	UpgradeAccount,
	Subscribe,
	ManageSubscription,
	ChangeOperator,
	PairDevice,
	Restore,
	LogOff,
	CreateAccount,
	LogIn,
	Delete,
	AdsConsent,
	ChangeProfileType,
	// The account model shows log off under this name (a provider that lets the user choose another).
	ManageCyrodorAccount = LogOff
}
public enum ChannelListType
{
	Default,
	Related,
	Standard,
	AllStandard,
	Recommendations,
	Exclusivities
}
public enum ContactUsInfoCommand
{
	Privacy,
	Support
}
public enum CreateAccountSuggestionChoices
{
	CreateAccount,
	DontCreateAccount
}
public enum HomeNavigationTargets
{
	Subscription,
	CreateAccount
}
public interface IAboutView : IViewHolder, IDisposable
{
	event Action<AboutCommand> OnCommand;

	void SetVersionInfo(string versionInfo);
}
public interface IAccountView : IViewHolder, IDisposable
{
	IUIElementContainer ProviderContainer { get; }

	event Action<AccountCommand> OnCommand;

	/// <summary>
	/// Style and visibility are keyed by AccountCommand, and ManageCyrodorAccount equals LogOff, so
	/// setting either one acts on the same key.
	/// </summary>
	void SetCommandStyle(AccountCommand command, ButtonElementStyle style);

	void SetCommandVisibility(AccountCommand command, bool visibility);

	void SetEmail(string email);

	void SetTimeLeft(string time);
}
public interface IAudioQualitySelectionView : IViewHolder, IDisposable
{
	event Action<AudioQuality> OnChangeCellularDataAudioQualityIntent;

	event Action<AudioQuality> OnChangeWifiAudioQualityIntent;

	event Action<bool> OnChangeWifiOnlyIntent;

	void UpdateCellularDataAudioQuality(AudioQuality audioQuality);

	void UpdateUseWifiOnly(bool isWifiOnly);

	void UpdateWifiAudioQuality(AudioQuality audioQuality);
}
public interface IAutomaticShutdownView : IViewHolder, IDisposable
{
	IButtonElement AddTimerButton { get; }

	IToggleElement ShutdownToggle { get; }

	/// <summary>
	/// Creation takes the timer list together with a click callback, whereas UpdateTimers takes
	/// only the list.
	/// </summary>
	void CreateShutdownTimers(IImmutableList<ShutdownTimer> timers, Action<ShutdownTimer> onClickTimer);

	void UpdateTimers(IImmutableList<ShutdownTimer> timers);
}
public interface IBrowseRadioView : IViewHolder, IDisposable
{
	IListResultContainer ListResultView { get; }

	CellTheme Theme { get; set; }
}
