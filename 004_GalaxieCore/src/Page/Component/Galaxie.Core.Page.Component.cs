/*
 * Contracts for page components: banner ads, cast and carousel widgets, Facebook login, list and
 * section cells, and segmented controls. A banner ad is split into an element and a platform
 * implementor that share IBannerAdProperty, and it reports progress through OnBannerAdEvent.
 * Facebook login runs through a manager that reports each outcome to an IFacebookLoginDelegate.
 */
using System;
using System.Collections.Generic;
using Galaxie.Core.Ads;
using Galaxie.Core.Page.List.Model;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.Component;

public enum BannerAdEvent
{
	AdLoaded,
	AdFailedToLoad,
	/// <summary>
	/// Alias of AdFailedToLoad with the same value, so a handler cannot tell the two names apart
	/// and a switch may list only one of them.
	/// </summary>
	AdFailed = AdFailedToLoad,
	AdOpened
}
public interface IAspectRatioProperty
{
	double AspectRatio { get; set; }

	int HeightCorrection { get; set; }

	int WidthCorrection { get; set; }
}
public interface IBannerAdProperty
{
	bool IsDisposed { get; }

	BannerAdType BannerAdType { get; set; }

	Size BannerSize { get; set; }

	event Action<BannerAdEvent> OnBannerAdEvent;

	void HideAd();

	void Initialize(string adUnit);

	void LoadAd(IDictionary<string, string> customParams);

	void ShowAd();
}
/// <summary>
/// Banner ad element placed in a page; BannerAdElement forwards the ad calls to its platform
/// implementor.
/// </summary>
public interface IBannerAdElement : IUIElement, IBannerAdProperty, IDisposable
{
}
/// <summary>
/// Platform part of a banner ad, made for a BannerAdElement by the implementor factory.
/// </summary>
public interface IBannerAdPropertyImp : Stingray.UI.Property.Interface.Implementor.IPropertyImplementor, IBannerAdProperty, IDisposable
{
}
public interface ICastDevicesPopup
{
	bool IsPaused { get; set; }

	void ShowPopup();
}
public interface ICircularCarousel
{
	/// <summary>
	/// Scrolls reach OnScrollAction with an int, and vertical swipes reach OnVerticalSwipeAction.
	/// Both are settable, so assigning a new callback replaces the earlier one.
	/// </summary>
	Action<int> OnScrollAction { get; set; }

	Action OnVerticalSwipeAction { get; set; }

	void ChangeCurrentPosition(int position);

	void ResetCurrentIndex(int currentChannelPosition);

	void SetContentDataList(System.Collections.Generic.List<ChannelCellModel> channelsData);
}
public interface IDecoratorProperty
{
	void SetChild(IUIElement element);
}
/// <summary>
/// Has one callback per outcome: completion carries a token string, while error, cancel and login
/// without email carry nothing.
/// </summary>
public interface IFacebookLoginDelegate
{
	void OnFacebookAuthenticationError();

	void OnFacebookAuthenticationWithoutEmail();

	void OnFacebookLoginCancel();

	void OnFacebookLogOnComplete(string token);
}
public interface IFacebookLoginManager : IDisposable
{
	/// <summary>
	/// Here the delegate is passed with each call, whereas IFacebookManager keeps delegates
	/// registered through AddLoginDelegate and RemoveLoginDelegate.
	/// </summary>
	void CommandLogInFacebook(IFacebookLoginDelegate loginDelegate);

	void CommandLogOutFacebook();
}
public interface IFacebookManager : IDisposable
{
	void AddLoginDelegate(IFacebookLoginDelegate loginDelegate);

	void LogIn();

	void Logout();

	void RemoveLoginDelegate(IFacebookLoginDelegate loginDelegate);
}
/// <summary>
/// A container that exposes an empty-message text element next to the result list.
/// </summary>
public interface IListResultContainer : IUIElementContainer, IUIElement, IUIElementStyle, IGraphicProperty, IVisibilityProperty, IPaddingProperty, IMarginProperty, ILayoutParams, IAccessibilityProperty, IEnabled, IClickableProperty, IPositionProperty, IFrameProperty, INativeProperty, IDisposable, IContainerProperty, IContainerDebugName
{
	ITextElement EmptyMessage { get; }

	IListElement ResultList { get; }
}
/// <summary>
/// Says whether the device currently has a local network, which cast discovery needs.
/// </summary>
public interface ILocalNetworkAvailability
{
	System.Threading.Tasks.Task<bool> Check();
}
public interface ISectionChannelItemProperty : ISectionItemProperty
{
	bool IsLiked { get; set; }

	bool ShowMenuOptions { get; set; }
}
public interface ISectionItemProperty
{
	Rectangle AnchorSubset { get; }

	string BadgeImage { get; set; }

	Action ImageAction { get; set; }

	int ImageHeight { get; set; }

	string ImageUrl { get; set; }

	string Name { get; set; }

	Action NameAction { get; set; }
}
public interface ISectionItemElement : IUIElement, ISectionItemProperty
{
}
/// <summary>
/// GetNativeInterface&lt;T&gt; returns a native interface typed as the class T that the caller asks
/// for.
/// </summary>
public interface ISectionItemPropertyImp : Stingray.UI.Property.Interface.Implementor.IPropertyImplementor, IDisposable
{
	T GetNativeInterface<T>() where T : class;
}
public interface ISectionTitleElement : IUIElement, ISectionTitleProperty
{
}
public interface ISectionTitleProperty
{
	bool ShowViewMore { get; set; }

	string Title { get; set; }

	string ViewMore { get; set; }
}
public interface ISegmentedControlElement : IUIElementContainer, IUIElement, IUIElementStyle, IGraphicProperty, IVisibilityProperty, IPaddingProperty, IMarginProperty, ILayoutParams, IAccessibilityProperty, IEnabled, IClickableProperty, IPositionProperty, IFrameProperty, INativeProperty, IDisposable, IContainerProperty, IContainerDebugName
{
	ITextElement Description { get; }

	ITextElement Title { get; }

	void SetupSegmentedControl(string title, System.Collections.Generic.List<SegmentedControlItem> segments, int currentActiveIndex);
}
/// <summary>
/// OK is 0, the default of an unassigned ShutdownTimerAction.
/// </summary>
public enum ShutdownTimerAction
{
	OK,
	Cancel,
	Remove
}
