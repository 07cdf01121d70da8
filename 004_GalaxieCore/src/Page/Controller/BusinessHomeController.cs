/*
 * Runs the business home page. The view is reloaded whenever the model's page collection changes.
 * View callbacks for banners, channels, sections, links and channel menus are wired to model
 * navigation. The header is built with an options button on the left and a search container on the
 * right; both are always stored in HeaderComponents but pushed to the live navigation header only
 * when the page is current. Back presses return false without calling the base.
 */
using Galaxie.Core.Data;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Resources;
using Galaxie.Core.Service;
using Stingray.UI.Device;
using Stingray.UI.Utils;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller
{
    public class BusinessHomeController
        : GalaxieController<HomeModel, IBusinessHomeView>
    {
        private readonly IContextualMenuHelper contextualMenuHelper;
        private readonly PopupMenuBuilder popupMenuBuilder;

        public BusinessHomeController(HomeModel model, IBusinessHomeView viewHolder, 
            ControllerConstructorParams constructorParams,
            PopupMenuBuilder popupMenuBuilder,
            IContextualMenuHelper contextualMenuHelper) : base(model, viewHolder, constructorParams)
        {
            this.popupMenuBuilder = InstanceHolder.Hold(popupMenuBuilder);
            this.contextualMenuHelper = InstanceHolder.Hold(contextualMenuHelper);
        }

        public override bool OnBackPressed()
        {
            return false;
        }

        protected override void DoBinding(Binding bindingView)
        {
            base.DoBinding(bindingView);

            bindingView.Bind<HomeModel>(d => d.PageCollection, Update);
            // When vibes availability changes the header is rebuilt, and it is applied live only
            // if the controller is Current or Pausing.
            bindingView.Bind<HomeModel>(d => d.VibesAvailable, () => UpdateHeader(State == Stingray.UI.Controller.ControllerState.Current || State == Stingray.UI.Controller.ControllerState.Pausing));
        }

        protected override void OnCreateHeaderComponents()
        {
            base.OnCreateHeaderComponents();
            // The first build passes false, so only HeaderComponents are filled and the live
            // header is not touched.
            UpdateHeader(false);
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Shows the header again, since pages such as app setup collapse it.
            NavigationController.Header.Visibility = Stingray.UI.Property.Interface.Visibility.Visible;
        }

        protected override void OnResumeBackgroundSet()
        {
            // Stops any playing background video before the base sets its background.
            BackgroundManager.StopBackgroundVideo();
            base.OnResumeBackgroundSet();
        }

        protected override void SetupView()
        {
            base.SetupView();
            ViewHolder.OnHeroBannerNavigate = OnHeroBannerNavigate;
            ViewHolder.OnChannelClicked = OnChannelClicked;
            ViewHolder.OnSectionNavigate = OnSectionNavigate;
            ViewHolder.OnLinkClicked = OnLinkClicked;
            ViewHolder.ShowChannelMenu = ShowChannelMenu;

            // Uses the tuner background on every device, unlike the tablet/phone split of other
            // pages.
            Background = Background.Tuner;
        }

        private void OnChannelClicked(SectionItem sectionItem, Data.Model.Section section)
        {
            Model.OnChannelNavigation(sectionItem, section);
        }

        private void OnHeroBannerNavigate(SectionItem sectionItem, Data.Model.Section section)
        {
            Model.OnHeroBannerNavigation(sectionItem, section);
        }

        private void OnLinkClicked(SectionItem sectionItem, Data.Model.Section section)
        {
            Model.OnLinkNavigation(sectionItem, section);
        }

        private void OnSectionNavigate(Data.Model.Section section)
        {
            Model.OnSectionNavigation(section);
        }

        private void ShowChannelMenu(SectionItem sectionItem, Data.Model.Section section, Stingray.UI.Menu.IAnchor anchor)
        {
            // Calls the model's menu navigation handler first. It then builds the channel's menu
            // options with tune and stop bound to the model, tagged as coming from HomePopular.
            Model.OnChannelMenuNavigation(sectionItem, section);
            var popUpMenuOptions = popupMenuBuilder.GetChannelMenuOptions(
                sectionItem.Channel,
                true,
                null,
                c => Model.TuneStation(c),
                Model.StopChannel,
                Communication.Segment.SegmentLogs.ChannelMenuFrom.HomePopular);
            contextualMenuHelper.OnChannelOptionButtonClicked(popUpMenuOptions, sectionItem.Channel, anchor, true);
        }

        private void Update()
        {
            // Reloads the whole view from the current page collection.
            ViewHolder.Reload(Model.PageCollection);
        }

        private void UpdateHeader(bool isCurrent)
        {
            // Options Button
            var optionButton = new ImageButtonElement
            {
                Image = Images.IconOptions,
                AccessibilityLabel = Strings.SettingsLabel,
                HeightMode = Stingray.UI.Property.Interface.SizeMode.MatchContainer,
                PaddingRight = 12,
                PaddingLeft = 12
            };
            // Only the second platform action sets a dark gray pressed colour; the first does
            // nothing and the third is null.
            DeviceUtils.OnPlatform(() =>
            {
                // Nothing to do
            }, () =>
            {
                optionButton.SetBackgroundColorForState(Constant.UI.Colors.GrayDark4D, ControlElementState.Pressed);
            }, null);

            // Options opens settings or account, as the model decides.
            optionButton.SetClickAction(() => Model.NavigateToSettingsOrAccount());

            // Stored on every call; the live header is set below only when isCurrent is true.
            HeaderComponents.LeftNavigationItem = optionButton;

            if (isCurrent)
            {
                NavigationController.Header.SetLeftElement(optionButton);
            }

            // Right header
            var rightHeaderContainer = new UIElementStackContainer
            {
                WidthMode = Stingray.UI.Property.Interface.SizeMode.WrapContent,
                HeightMode = Stingray.UI.Property.Interface.SizeMode.MatchContainer,
                Orientation = Stingray.UI.Property.Interface.Orientation.Horizontal
            };
            

            // Search Button
            var searchButton = new ImageButtonElement
            {
                Image = Images.IconSearch,
                AccessibilityLabel = Strings.Search,
                HeightMode = Stingray.UI.Property.Interface.SizeMode.MatchContainer,
                PaddingRight = 12,
                PaddingLeft = 12
            };
            // Same platform split as the options button: only the second action adds the pressed
            // colour.
            DeviceUtils.OnPlatform(() =>
            {
                // Nothing to do
            }, () =>
            {
                searchButton.SetBackgroundColorForState(Constant.UI.Colors.GrayDark4D, ControlElementState.Pressed);
            }, null);
            searchButton.SetClickAction(() => Model.NavigateToSearch());
            // The right container holds just the search button and wraps its width to it.
            rightHeaderContainer.AddChild(searchButton);

            HeaderComponents.RightNavigationItem = rightHeaderContainer;

            // Mirrors the left side: the live right element is replaced only for the current page.
            if (isCurrent)
            {
                NavigationController.Header.SetRightElement(rightHeaderContainer);
            }
        }
    }
}
