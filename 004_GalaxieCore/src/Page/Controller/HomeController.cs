/*
 * Runs the home page: a collection view driven by a HomeCollectionDelegate, a header with a
 * settings button, an optional filter button and a search button, and a filter overlay drawn on
 * the shared "top_layer". Bindings push PageCollection, NumberOfAdSpace and VibesAvailable from
 * the model into the delegate and the header. SetupView connects the delegate's click callbacks to
 * the model's navigation methods. During the lifecycle, scrolling is switched off on pause and
 * switched back on only when the resume transition completes. The delegate also gets its own pause
 * and resume calls.
 */
using System;
using System.Collections.Immutable;
using Communication.Segment;
using Communication.Segment.SegmentLogs;
using Galaxie.Core.Constant;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Delegate;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Resources;
using Galaxie.Core.Service;
using Stingray.UI.Animation;
using Stingray.UI.Animation.Implementation;
using Stingray.UI.Behavior;
using Stingray.UI.Controller;
using Stingray.UI.Device;
using Stingray.UI.Graphic;
using Stingray.UI.Menu;
using Stingray.UI.Property.Interface;
using Stingray.UI.Threading;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style;
using Stingray.UI.Utils;

namespace Galaxie.Core.Page.Controller
{
	public class HomeController : GalaxieController<HomeModel, IHomeView>
	{
		/// <summary>
		/// Width shared by the header filter and search buttons and by the overlay's filter button.
		/// </summary>
		private const int HEADER_BUTTON_WIDTH = 44;

		private readonly IContextualMenuHelper contextualMenuHelper;
		private readonly ILayerService layerService;
		private readonly PopupMenuBuilder popupMenuBuilder;
		private readonly IUIThreadQueue uiThread;

		/// <summary>
		/// Created with the controller and reused for its whole life. SetupView attaches it to the
		/// collection element.
		/// </summary>
		private readonly HomeCollectionDelegate homeCollectionDelegate = new HomeCollectionDelegate();

		public HomeController(HomeModel model, IHomeView viewHolder, ControllerConstructorParams constructorParams, PopupMenuBuilder popupMenuBuilder, IUIThreadQueue uiThread, IContextualMenuHelper contextualMenuHelper, ILayerService layerService)
			: base(model, viewHolder, constructorParams)
		{
			this.popupMenuBuilder = InstanceHolder.Hold(popupMenuBuilder);
			this.uiThread = InstanceHolder.Hold(uiThread);
			this.contextualMenuHelper = InstanceHolder.Hold(contextualMenuHelper);
			this.layerService = InstanceHolder.Hold(layerService);
		}

		public override Boolean OnBackPressed()
		{
			return false;
		}

		protected override void DoBinding(Binding bindingView)
		{
			base.DoBinding(bindingView);

			bindingView.Bind<HomeModel>(d => d.PageCollection, Update);
			bindingView.Bind<HomeModel>(d => d.ShowFilterOverlay, OnShowFilterOverlayChange);
			bindingView.Bind<HomeModel>(d => d.NumberOfAdSpace, OnNumberOfAdSpaceChange);
            // When VibesAvailable changes, the header is rebuilt. The live navigation header is
            // replaced only while the controller is Current or Resenting; otherwise only
            // HeaderComponents change.
            bindingView.Bind<HomeModel>(d => d.VibesAvailable, () => UpdateHeader(State == ControllerState.Current || State == ControllerState.Resenting));
		}

		protected override void OnCreateHeaderComponents()
		{
			base.OnCreateHeaderComponents();
			// The first build passes false, so it fills HeaderComponents without touching the
			// navigation header directly.
			UpdateHeader(false);
		}

		protected override void OnPause()
		{
			base.OnPause();
            // Ads are updated before the delegate is paused.
            homeCollectionDelegate.UpdateAds();
			// Scrolling stays off until OnResumeTransitionCompleted, not OnResume.
			ViewHolder.CollectionElement.ScrollEnabled = false;
			homeCollectionDelegate.OnPause();
		}

		protected override void OnResume()
		{
			base.OnResume();
			// The header is shown again on every resume.
			NavigationController.Header.Visibility = Visibility.Show;
			homeCollectionDelegate.OnResume();
		}

		protected override void OnResumeBackgroundSet()
		{
			// The background video is stopped before the base class applies this page's
			// background.
			BackgroundManager.StopBackgroundVideo();
			base.OnResumeBackgroundSet();
		}

		protected override void OnResumeTransitionCompleted()
		{
			base.OnResumeTransitionCompleted();
			this.ViewHolder.CollectionElement.ScrollEnabled = true;
		}

		protected override void SetupView()
		{
			base.SetupView();

			homeCollectionDelegate.OnHeroBannerNavigate = OnHeroBannerNavigate;
			homeCollectionDelegate.OnChannelClicked = OnChannelClicked;
			homeCollectionDelegate.OnSectionNavigate = OnSectionNavigate;
			homeCollectionDelegate.OnLinkClicked = OnLinkClicked;
			homeCollectionDelegate.ShowChannelMenu = ShowChannelMenu;
			// NavigateToPage is bound straight to the model. The other callbacks go through the
			// private wrappers below.
			homeCollectionDelegate.NavigateToPage = Model.NavigateToPage;
			ViewHolder.CollectionElement.CollectionDelegate = homeCollectionDelegate;
			Background = Background.Dark;
		}

		/// <summary>
		/// Hiding alone leaves the old overlay in the layer. Removing its children makes sure a
		/// later overlay is not added on top of the previous one.
		/// </summary>
		private void HideFilterOverlay()
		{
			layerService.HideLayer("top_layer");
			layerService.GetLayer("top_layer").RemoveAllChild();
		}

		private void OnChannelClicked(SectionItem sectionItem, Section section)
		{
			Model.OnChannelNavigation(sectionItem, section);
		}

		private void OnHeroBannerNavigate(SectionItem sectionItem, Section section)
		{
			Model.OnHeroBannerNavigation(sectionItem, section);
		}

		private void OnLinkClicked(SectionItem sectionItem, Section section)
		{
			Model.OnLinkNavigation(sectionItem, section);
		}

		private void OnNumberOfAdSpaceChange()
		{
			homeCollectionDelegate.NumberOfAdSpace = Model.NumberOfAdSpace;
		}

		private void OnSectionNavigate(Section section)
		{
			Model.OnSectionNavigation(section);
		}

		private void OnShowFilterOverlayChange()
		{
			// When the flag is false nothing happens here. The overlay is removed only by its own
			// click handlers.
			if (Model.ShowFilterOverlay)
			{
				var topLayer = layerService.GetLayer("top_layer");
				UIElementAbsoluteContainer overlayContainer = new UIElementAbsoluteContainer();
				overlayContainer.WidthMode = SizeMode.Fill;
				overlayContainer.HeightMode = SizeMode.Fill;
				overlayContainer.BackgroundColor = Colors.BlackAlpha80;
				// A tap anywhere on the dimmed backdrop dismisses the overlay and logs a dismissal
				// event.
				overlayContainer.SetClickAction(() =>
				{
					HideFilterOverlay();
					this.SegmentLogger.Track(new LogOnboardingFilterOverlayDismissed());
				});
				topLayer.AddChild(overlayContainer);

				UIElementAbsoluteContainer containerChannelFilterButton = new UIElementAbsoluteContainer();
				containerChannelFilterButton.WidthMode = SizeMode.Fill;
				containerChannelFilterButton.Height = 50;
				containerChannelFilterButton.VerticalLayoutGravity = LayoutGravity.Top;
				overlayContainer.AddChild(containerChannelFilterButton);

				ImageButtonElement channelFilterButton = new ImageButtonElement();
				channelFilterButton.Image = Images.IconFilterWhite;
				channelFilterButton.AccessibilityLabel = Strings.SearchVibeFilters;
				channelFilterButton.PaddingRight = 12;
				channelFilterButton.PaddingLeft = 12;
				channelFilterButton.Width = HEADER_BUTTON_WIDTH;
				channelFilterButton.Height = 44;
				// A right margin of HEADER_BUTTON_WIDTH leaves one header button's width to its
				// right. In the real header, the search button sits to the right of the filter
				// button.
				channelFilterButton.MarginRight = 44;
				channelFilterButton.HorizontalLayoutGravity = LayoutGravity.Right;
				channelFilterButton.VerticalLayoutGravity = LayoutGravity.Center;
				channelFilterButton.BackgroundColor = Colors.StingrayBlue;
				channelFilterButton.CornerRadius = 5;
				// Clicking hides the overlay, logs the click, then opens the channel filter, in
				// that order.
				channelFilterButton.SetClickAction(() =>
				{
					HideFilterOverlay();
					this.SegmentLogger.Track(new LogOnboardingFilterOverlayClicked());
					Model.NavigateToChannelFilterAllChannels();
				});
				containerChannelFilterButton.AddChild(channelFilterButton);

				TextElement filterOverlayText = new TextElement();
				// Eighty percent of the shorter screen side, truncated to int: a shorter side of
				// 375 gives 300.
				filterOverlayText.Width = (int) (0.8f * DefaultStyles.ScreenShorterSide);
				filterOverlayText.HeightMode = SizeMode.Wrap;
				filterOverlayText.Text = Strings.FilterOverlayText;
				filterOverlayText.Font = Fonts.SEMIBOLD.WithSize(FontDimensions.XXLARGE_FONT_SIZE);
				filterOverlayText.TextColor = Color.WHITE;
				filterOverlayText.HorizontalLayoutGravity = LayoutGravity.Center;
				filterOverlayText.VerticalLayoutGravity = LayoutGravity.Center;
				overlayContainer.AddChild(filterOverlayText);

				// The layer is made transparent before it is shown, so it fades in instead of
				// appearing at once. The fade to full opacity lasts 250 after a start delay of
				// 500.
				topLayer.Opacity = 0;
				layerService.ShowLayer("top_layer");
				AlphaAnimation animation = new AlphaAnimation(topLayer);
				animation.ToAlpha = 1f;
				animation.Duration = 250;
				animation.StartDelay = 500;
				animation.Interpolator = AnimationEasing.EaseInOut;
				animation.Start();
			}
		}

		private void ShowChannelMenu(SectionItem sectionItem, Section section, IAnchor anchor)
		{
			// Tuning goes through a lambda around Model.TuneStation, and stopping uses
			// Model.StopChannel directly. The menu is opened before the model is told about the
			// menu navigation.
			contextualMenuHelper.OnChannelOptionButtonClicked(
					popupMenuBuilder.GetChannelMenuOptions(sectionItem.Channel, true, null, channel => Model.TuneStation(channel), Model.StopChannel, ChannelMenuFrom.Home),
					sectionItem.Channel, anchor, true);
			Model.OnChannelMenuNavigation(sectionItem, section);
		}

		private void Update()
		{
			homeCollectionDelegate.PageCollection = Model.PageCollection;
			// If the collection element is null, only the delegate's data is updated and nothing
			// reloads.
			ViewHolder.CollectionElement?.Reload();
		}

		/// <summary>
		/// Builds new header elements on every call. isCurrent decides whether they are also pushed
		/// into the live navigation header, beyond HeaderComponents.
		/// </summary>
		private void UpdateHeader(Boolean isCurrent)
		{
		    ImageButtonElement leftHeaderButton = new ImageButtonElement
		        { Image = Images.IconOptions
		        , AccessibilityLabel = Strings.SettingsLabel
		        , HeightMode = SizeMode.Fill
		        , PaddingRight = 12
		        , PaddingLeft = 12};
		    // Of the three platform actions, only the second does anything: it adds a highlighted
		    // background. The first is empty and the third is null. The same pattern repeats for
		    // each header button.
		    DeviceUtils.OnPlatform(
		        () =>
		        {}
		        , () =>
		        {leftHeaderButton.SetBackgroundColorForState(Colors.GrayDark4D, ControlElementState.Highlighted);}
		        , null);
		    leftHeaderButton.SetClickAction(Model.NavigateToSettingsOrAccount);
		    HeaderComponents.LeftNavigationItem = leftHeaderButton;
		    if (isCurrent) NavigationController.Header.SetLeftElement(leftHeaderButton);

		    UIElementStackContainer rightHeader = new UIElementStackContainer
		        { WidthMode = SizeMode.Wrap
		        , HeightMode = SizeMode.Fill
		        , Orientation = Orientation.Horizontal};
		    // The filter button is added only when vibes are available, while the search button is
		    // always added after it, on the right.
		    if (Model.VibesAvailable)
		    {
		        ImageButtonElement channelFilterButton = new ImageButtonElement
		            { Image = Images.IconFilter
		            , AccessibilityLabel = Strings.SearchVibeFilters
		            , HeightMode = SizeMode.Fill
		            , Width = HEADER_BUTTON_WIDTH
		            , PaddingRight = 12
		            , PaddingLeft = 12};
		        DeviceUtils.OnPlatform(
		            () =>
		            {}
		            , () =>
		            {channelFilterButton.SetBackgroundColorForState(Colors.GrayDark4D, ControlElementState.Highlighted);}
		            , null);
		        channelFilterButton.SetClickAction(Model.NavigateToChannelFilterAllChannels);
		        rightHeader.AddChild(channelFilterButton);
		    }
		    ImageButtonElement searchButton = new ImageButtonElement
		        { Image = Images.IconSearch
		        , AccessibilityLabel = Strings.Search
		        , HeightMode = SizeMode.Fill
		        , Width = HEADER_BUTTON_WIDTH
		        , PaddingRight = 12
		        , PaddingLeft = 12};
		    DeviceUtils.OnPlatform(
		        () =>
		        {}
		        , () =>
		        {searchButton.SetBackgroundColorForState(Colors.GrayDark4D, ControlElementState.Highlighted);}
		        , null);
		    searchButton.SetClickAction(Model.NavigateToSearch);
		    rightHeader.AddChild(searchButton);

		    HeaderComponents.RightNavigationItem = rightHeader;
		    if (isCurrent) NavigationController.Header.SetRightElement(rightHeader);
		}
	}
}
