/*
 * Shows channel info on phones as a snapping, full-size collection with one item per child page
 * controller in Model.Pages. A scrolling header of page titles is kept in sync by a header
 * behaviour. When the pages load, a delegate that serves each page's view is installed, and the
 * collection and header are reloaded at the initial position. Each snap to a new position raises a
 * navigation event from this controller to the page at that position, carrying the display time.
 * The header also gets a context-menu button for the channel.
 */
using Galaxie.Core.Page.Behaviour;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Page.View.ChannelInfoViews;
using Galaxie.Core.Service;
using Galaxie.Core.ServerLogs;
using Stingray.UI.Behavior;
using Stingray.UI.Controller;
using Stingray.UI.Device;
using Stingray.UI.Property.Interface;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Stingray.UI.Widget;
using System;
using System.Collections.Immutable;
using System.Linq;

namespace Galaxie.Core.Page.Controller.ChannelInfoController
{
    public class ChannelInfoPhoneController : ChannelInfoBaseController<IChannelInfoPhoneView>
    {
        private readonly IContextualMenuHelper contextualMenuHelper;
        private readonly IDisplayTimeKeeper displayTimeKeeper;
        private readonly IUIThreadQueue uiThread;

        /// <summary>
        /// Created in OnCreateBehaviour and used in OnPagesLoaded, so behaviours must be created
        /// before pages load.
        /// </summary>
        private CollectionHeaderSynchronizedScrollingBehavior headerBehavior;
        /// <summary>
        /// -1 means no position has been reported yet. OnPageModelCreated relies on this to report
        /// the first page once.
        /// </summary>
        private int previousPosition = -1;

        public ChannelInfoPhoneController(
            ChannelInfoModel model,
            IChannelInfoPhoneView viewHolder,
            ControllerConstructorParams constructorParams,
            IUIThreadQueue uiThread,
            IContextualMenuHelper contextualMenuHelper,
            ILogEvents logEvents,
            IDisplayTimeKeeper displayTimeKeeper
            )
            : base(model, viewHolder, constructorParams, logEvents)
        {
            this.uiThread = InstanceHolder.Hold(uiThread);
            this.contextualMenuHelper = InstanceHolder.Hold(contextualMenuHelper);
            this.displayTimeKeeper = InstanceHolder.Hold(displayTimeKeeper);
        }

        protected override void OnCreateBehaviour()
        {
            base.OnCreateBehaviour();

            UnderlineHeaderFactory headerFactory = new UnderlineHeaderFactory();
            // The header starts at InitialPagePosition, the same position the collection is given
            // in OnPagesLoaded, so both start on the same page.
            headerBehavior = new CollectionHeaderSynchronizedScrollingBehavior(uiThread, ViewHolder.CollectionElement, ViewHolder.HeaderScrollElement, headerFactory)
            {
                InitialHeaderPosition = InitialPagePosition
            };
            AddBehaviour(headerBehavior);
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
            // Menu options and channel are read from the model at click time. The button itself
            // serves as the anchor the menu is shown against.
            channelOptionsButton.SetClickAction(() =>
            {
                contextualMenuHelper.OnChannelOptionButtonClicked(Model.GetChannelInfoMenuOptions(), Model.Channel, channelOptionsButton.ToAnchor(), true);
            });

            HeaderComponents.RightNavigationItem = channelOptionsButton;
            ViewHolder.SetCustomPageHeader(HeaderComponents, Model.Channel);
        }

        protected override void OnPageModelCreated(IController controller)
        {
            // Reports position 0 for the first page before any snap has happened. Example: page 0
            // is created while previousPosition is -1, so OnSnappedToPosition(0) raises the event
            // and sets it to 0, and later calls skip this.
            if (Model.Pages.IndexOf(controller) == 0 && previousPosition == -1)
            {
                OnSnappedToPosition(0);
            }
        }

        protected override void OnPagesLoaded(IImmutableList<IController> old, IImmutableList<IController> value)
        {
            if (value != null)
            {
                // A new delegate wrapping this controller is installed on every non-null page load
                // before the reload.
                ViewHolder.CollectionElement.CollectionDelegate = new SectionsCollectionDelegate(this);
                ViewHolder.CollectionElement.InitialPosition = InitialPagePosition;
                ViewHolder.CollectionElement.Reload();
                // The header tabs are rebuilt from each page's Title, in page order.
                headerBehavior.ReloadHeaders(value.Select(p => p.Title));
            }
        }

        protected override void SetupView()
        {
            base.SetupView();

            ViewHolder.CollectionElement.OnSnap = (OnSnappedToPosition);
            this.Background = Core.Page.Background.Dark;
        }

        private void OnSnappedToPosition(int position)
        {
            if (previousPosition != position)
            {
                // Update, then reading DisplayTime, then Reset: the time sent is the time accrued
                // since the last reset, and the clock restarts for the newly shown page.
                displayTimeKeeper.Update();
                OnNavigate(null, new OnNavigationEventArgs()
                {
                    FromController = this,
                    ToController = Model.Pages[position],
                    FromControllerDisplayTime = displayTimeKeeper.DisplayTime,
                });
                displayTimeKeeper.Reset();
            }
            // Stored even when unchanged, so repeated snaps to the same page raise no further
            // events.
            previousPosition = position;
        }

        /// <summary>
        /// Serves Model.Pages to the collection. Because item id and view type both equal the
        /// position, the itemViewType passed to GetView is the page index.
        /// </summary>
        private class SectionsCollectionDelegate : ICollectionDelegate
        {
            private ChannelInfoPhoneController controller;

            public SectionsCollectionDelegate(ChannelInfoPhoneController controller)
            {
                this.controller = controller ?? throw new ArgumentNullException(nameof(controller));
            }

            public int Count
            {
                get
                {
                    // The controller reference is null only after Dispose, so use after disposal
                    // throws ObjectDisposedException.
                    if (controller == null)
                    {
                        throw new ObjectDisposedException(GetType().Name);
                    }

                    return controller.Model.Pages.Count;
                }
            }

            public int ItemViewTypeCount
            {
                get
                {
                    if (controller == null)
                    {
                        throw new ObjectDisposedException(GetType().Name);
                    }

                    // Each page is its own view type, so the type count equals the page count.
                    return controller.Model.Pages.Count;
                }
            }

            /// <summary>
            /// Disposing the delegate also disposes the controller it wraps, and then it drops the
            /// reference.
            /// </summary>
            public void Dispose()
            {
                controller?.Dispose();
                controller = null;
            }

            public int GetItemId(int position) => position;

            /// <summary>
            /// Every page fills the collection in both width and height.
            /// </summary>
            public CollectionItemLayoutParams GetItemLayoutParams(int itemViewType) => new CollectionItemLayoutParams()
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.MatchParent
            };

            public int GetItemViewType(int position) => position;

            public IUIElement GetView(int itemViewType)
            {
                if (this.controller == null)
                {
                    throw new ObjectDisposedException(GetType().Name);
                }

                // The page is given its view, resumed, and its resume transition completed before
                // its view is returned, so it is live when it appears.
                IController pageController = this.controller.Model.Pages[itemViewType];
                pageController.CreateView();
                pageController.Resume();
                pageController.ResumeTransitionComplete();

                return pageController.View;
            }

            /// <summary>
            /// Left empty: page views are not rebound when their position changes.
            /// </summary>
            public void UpdateView(IUIElement view, int itemViewType, int position)
            {
            }
        }
    }
}
