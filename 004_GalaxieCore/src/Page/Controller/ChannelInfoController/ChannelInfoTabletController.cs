/*
 * Shows channel info on tablets in a split layout. It lists each page's title as a button, and a
 * click pushes that page onto the navigation controller. After the pages load, the initial page is
 * pushed at once, and the position indicator is placed and shown 250 ms later. It subscribes to
 * NavigationController.OnNavigate in SetupView and unsubscribes in Dispose. The background comes
 * from the channel icon URL, both when the icon binding changes and when the page resumes. The
 * indicator is hidden when a pause transition completes and shown again after a later resume.
 */
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Service;
using Galaxie.Core.ServerLogs;
using Stingray.UI.Behavior;
using Stingray.UI.Controller;
using Stingray.UI.Property.Interface;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Stingray.UI.Widget;
using System;
using System.Collections.Immutable;
using System.Collections.Generic;

namespace Galaxie.Core.Page.Controller.ChannelInfoController
{
    public class ChannelInfoTabletController : ChannelInfoBaseController<IChannelInfoTabletView>, ISplitController
    {
        private readonly IContextualMenuHelper contextualMenuHelper;
        private readonly IUIThreadQueue uiThread;

        /// <summary>
        /// Set on the first completed pause and never cleared here. A resume before any pause
        /// therefore leaves the indicator to SetToPage.
        /// </summary>
        private bool paused;

        /// <summary>
        /// Fixed list of the controller types this split controller exposes as sub-controllers.
        /// </summary>
        public List<Type> SubControllers { get; } = new List<Type>()
        {
            typeof(ChannelProgrammerController),
            typeof(ChannelInfoFineTuneController),
            typeof(ChannelDescriptionController),
            typeof(LikeablePaginatedListController<ChannelInfoArtistModel>),
            typeof(LikeablePaginatedListController<ChannelInfoStandardProgramModel>),
            typeof(ChannelListController<ChannelInfoRelatedChannelsModel>),
        };

        /// <summary>
        /// Always true, so every non-empty page load ends in SetToPage.
        /// </summary>
        public bool UseSplitView { get; } = true;

        public ChannelInfoTabletController(
            ChannelInfoModel model,
            IChannelInfoTabletView viewHolder,
            ControllerConstructorParams constructorParams,
            IUIThreadQueue uiThread,
            IContextualMenuHelper contextualMenuHelper,
            ILogEvents logEvents
            )
            : base(model, viewHolder, constructorParams, logEvents)
        {
            this.uiThread = InstanceHolder.Hold(uiThread);
            this.contextualMenuHelper = InstanceHolder.Hold(contextualMenuHelper);
        }

        public SplitControllerBehavior SplitControllerBehavior { get; set; }

        /// <summary>
        /// Left empty: a change of detail view needs no reaction here.
        /// </summary>
        public void OnDetailViewChanged(IController detailView)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Undoes the OnNavigate subscription made in SetupView. The guard covers a controller
            // disposed without a NavigationController.
            if (disposing && NavigationController != null)
            {
                NavigationController.OnNavigate -= OnNavigate;
            }

            base.Dispose(disposing);
        }

        protected override void DoBinding(Binding bindingView)
        {
            base.DoBinding(bindingView);

            bindingView.Bind<ChannelInfoModel, ImageData>(d => d.ChannelIcon, OnChannelIcon);
        }

        protected override void OnCreateHeaderComponents()
        {
            base.OnCreateHeaderComponents();

            ImageButtonElement channelOptionsButton = new ImageButtonElement()
            {
                Image = Images.IconContextMenu,
                PaddingLeft = 12,
                PaddingRight = 12
            };
            channelOptionsButton.SetClickAction(() =>
            {
                contextualMenuHelper.OnChannelOptionButtonClicked(Model.GetChannelInfoMenuOptions(), Model.Channel, channelOptionsButton.ToAnchor(), true);
            });

            HeaderComponents.RightNavigationItem = channelOptionsButton;
            ViewHolder.SetCustomPageHeader(HeaderComponents, Model.Channel);
        }

        protected override void OnPagesLoaded(IImmutableList<IController> old, IImmutableList<IController> value)
        {
            // A null or empty page list returns early and leaves the existing buttons as they are.
            if (value == null || value.Count == 0)
            {
                return;
            }

            // The container is cleared first, so a repeated page load does not duplicate buttons.
            ViewHolder.ResetButtonContainer();

            foreach (IController page in value)
            {
                // Each click lambda captures its own page from the loop. InitialPagePosition is
                // passed with every button.
                ViewHolder.AddButton(page.Title, () =>
                {
                    OnCellClick(page);
                }, InitialPagePosition);
            }

            ViewHolder.AddEmptyElements();
            if (UseSplitView)
            {
                SetToPage(value);
            }
        }

        protected override void OnPauseTransitionCompleted()
        {
            base.OnPauseTransitionCompleted();
            paused = true;
            ViewHolder.SetIndicatorVisibility(Visibility.Gone);
        }

        protected override void OnResumeBackgroundSet()
        {
            base.OnResumeBackgroundSet();
            // A null icon or URI keeps the current background.
            if (Model.ChannelIcon?.Uri != null)
            {
                BackgroundManager.SetBackgroundUrl(Model.ChannelIcon.Uri);
            }
        }

        protected override void OnResumeTransitionCompleted()
        {
            base.OnResumeTransitionCompleted();
            if (paused)
            {
                ViewHolder.ResetIndicatorPosition();
                ViewHolder.SetIndicatorVisibility(Visibility.Visible);
            }
        }

        protected override void SetupView()
        {
            base.SetupView();

            NavigationController.OnNavigate += OnNavigate;
            // SplitControllerBehavior must already be assigned when SetupView runs, since it is
            // dereferenced here.
            SplitControllerBehavior.DisposeControllerOnNavigation = false;
            this.Background = Core.Page.Background.None;
        }

        private void OnCellClick(IController page)
        {
            // The page controller is pushed as-is. With DisposeControllerOnNavigation false,
            // navigation is set not to dispose it.
            NavigationController.Push(page);
        }

        private void OnChannelIcon(ImageData old, ImageData value)
        {
            if (value != null)
            {
                BackgroundManager.SetBackgroundUrl(value.Uri);
            }
        }

        /// <summary>
        /// The push happens immediately, and the indicator update runs 250 ms later. Example:
        /// InitialPagePosition 2 pushes value[2] now, then moves the indicator to 2 and shows it.
        /// The index must lie inside value; the caller checks only that value is non-empty.
        /// </summary>
        private void SetToPage(IImmutableList<IController> value)
        {
            // Need to wait transition to update position and visibility (or indicator is gone)
            uiThread.PostDelayed(() =>
            {
                // Problem when view is already destroyed => crash
                if (State != ControllerState.Destroyed)
                {
                    ViewHolder?.SetIndicatorPositionToPage(InitialPagePosition);
                    ViewHolder?.SetIndicatorVisibility(Visibility.Visible);
                }
            }, 250);
            OnCellClick(value[InitialPagePosition]);
        }
    }
}
