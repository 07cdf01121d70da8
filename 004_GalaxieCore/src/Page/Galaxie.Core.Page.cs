/*
 * Page-level contracts for background selection, cell controller creation, support email sending,
 * and the base page controller with its screen id and navigation log items.
 */
using System;
using Communication.Galaxie;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.List.Model;
using Galaxie.Core.ServerLogs;
using Galaxie.Core.Service;
using MobileAPI.Model;
using Stingray.UI.Controller;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style;

namespace Galaxie.Core.Page;

public enum Background
{
	None,
	Dark,
	Login,
	Tuner,
	Categories,
	MyMusic,
	ChannelFilterSelector,
	FilterActivity,
	FilterEra,
	FilterGenre,
	FilterMood,
	FilterTheme,
	Search,
	White,
	Player,
	Upgrade,
	// Backgrounds the Android background manager draws (005 AndroidBackgroundManager).
	Background1,
	Background2,
	Background4,
	BackgroundVideo,
	SettingsBackground,
	PrivacySettingsBackground,
	FavouriteContentBackground,
	FavouriteChannelsBackground,
	NotificationsBackground,
	NewsBackground,
	ShareBackground,
	VelletroLaunchImage,
	LiveFavouriteBackground,
	CallezoChannelBackground,
	/// <summary>
	/// Alias of Search (value 12), so both names select the same background and a switch may list
	/// only one of them.
	/// </summary>
	QuicksearchBackground = Search
}
public interface IBackgroundManager
{
	void PauseBackgroundVideo();

	void PlayBackgroundVideo();

	void Reset();

	void SetBackground(Background background);

	void SetBackgroundUrl(Uri url, bool blurred = false);

	/// <summary>
	/// Overload with a callback for when the background has loaded; blurred defaults to false in
	/// both overloads.
	/// </summary>
	void SetBackgroundUrl(Uri url, Action onBackgroundLoaded, bool blurred = false);

	void StopBackgroundVideo();
}
public interface ICellControllerFactory
{
	/// <summary>
	/// The class constraint lets T be any reference type that implements ICellController.
	/// </summary>
	T CreateCellController<T>() where T : class, ICellController;
}
public interface IEmailSupport
{
	void Send(string subject, string body, Action emailSentCallback, string supportEmail);

	void SendWithSupportInfo(string supportEmail);
}
public interface IGalaxieController : IController, IDisposable
{
	System.Collections.Generic.List<ILogEventItem> NavigationInfo { get; set; }

	string ScreenID { get; set; }
}
