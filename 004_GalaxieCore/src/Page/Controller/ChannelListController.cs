/*
 * Drives a paginated list of channel and "view more" cells for a category model. Settings such as
 * title, category id, channel, theme and full-page are held here or forwarded to the model or view
 * holder. When behaviours are created it builds a list adapter from CreateCell and GetCellHeight,
 * uses the view's empty message as the adapter's empty element, and adds a list behaviour with
 * paging on. Setters that need a particular model subtype (Channel, LoadChannels, SetRequest) do
 * nothing when the model is another type. Theme is read when cells are created and when the view
 * is set up, so set it before either happens.
 */
#nullable disable
using System;
using System.Collections.Generic;
using Communication.Galaxie.Model;
using Galaxie.Core.Constant;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.List.ViewModel;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Resources;
using Galaxie.Core.Service;
using Stingray.UI.Behavior;
using Stingray.UI.Device;
using Stingray.UI.Menu;
using Stingray.UI.Utils;
using Stingray.UI.Widget;
using Channel = Galaxie.Core.Data.Model.Channel;
using PaginatedList = Galaxie.Core.Data.Model.PaginatedList;

namespace Galaxie.Core.Page.Controller
{
    /// <summary>
    /// Concrete Controller that provides Channel List.
    /// </summary>
    public class ChannelListController<T> : GalaxieController<T, IChannelListView>, IChannelInfoPageController
        where T : CategoryModel
    {
        #region Private Fields

        /// <summary>
        /// Used by CreateCell to build one cell controller per row.
        /// </summary>
        private readonly ICellControllerFactory cellControllerFactory;
        private readonly IContextualMenuHelper contextualMenuHelper;
        /// <summary>
        /// Backing value for Title. It stays null until SetTitle is called or ChannelListType is
        /// set to Related.
        /// </summary>
        private string title;
        private ChannelListType channelListType;

        #endregion

        public ChannelListController(T model, IChannelListView viewHolder, ControllerConstructorParams constructorParams, ICellControllerFactory cellControllerFactory, IContextualMenuHelper contextualMenuHelper) : base(model, viewHolder, constructorParams)
        {
            this.cellControllerFactory = InstanceHolder.Hold(cellControllerFactory);
            this.contextualMenuHelper = InstanceHolder.Hold(contextualMenuHelper);
        }

        public override string Title => title;

        public string CategoryId
        {
            get => ((CategoryModel)Model).CategoryId;
            set => ((CategoryModel)Model).CategoryId = value;
        }

        public Channel Channel
        {
            // Yields null when the model does not implement IChannelInfoPageController, and the
            // setter then ignores the value.
            get => (Model as IChannelInfoPageController)?.Channel;
            set
            {
                if (Model is IChannelInfoPageController channelInfoModel)
                {
                    channelInfoModel.Channel = value;
                }
            }
        }

        public ChannelListType ChannelListType
        {
            get => channelListType;
            set
            {
                // Only Related changes the title, so whichever of SetTitle or this setter runs
                // last decides the title.
                channelListType = value;
                if (channelListType == ChannelListType.Related)
                {
                    title = Strings.RelatedChannels;
                }
            }
        }

        public bool FullPage
        {
            get => ViewHolder.FullPage;
            set => ViewHolder.FullPage = value;
        }

        /// <summary>
        /// Sets the channels to be displayed in a RecommendationViewMoreModel.
        /// </summary>
        /// <param name="channels">The list of channels to display</param>
        public void LoadChannels(IList<Channel> channels)
        {
            if (Model is RecommendationViewMoreModel recommendationViewMoreModel)
            {
                recommendationViewMoreModel.LoadChannels(channels);
            }
        }

        public CellTheme Theme
        {
            get => ViewHolder.Theme;
            set => ViewHolder.Theme = value;
        }

        /// <summary>
        /// The request factory is kept only by a SearchAllChannelListModel; for any other model it
        /// is discarded.
        /// </summary>
        public void SetRequest(Func<Promise<PaginatedList, Error>> getListRequest)
        {
            if (Model is SearchAllChannelListModel model)
            {
                model.GetListAction = getListRequest;
            }
        }

        public void SetTitle(string value) => title = value;

        /// <summary>
        /// Returns null for item types other than Channel and ViewMore. A channel cell copies the
        /// current Theme when it is created, and its accessory button opens the channel's
        /// contextual menu with options taken from the model.
        /// </summary>
        protected virtual ICellController CreateCell(ICellModel data)
        {
            ICellController cellController = null;

            switch (data.ItemType)
            {
                case ItemType.Channel:
                    cellController = cellControllerFactory.CreateCellController<ChannelCellController>();
                    ((ChannelCellController)cellController).AccessoryElementAction = (channel, anchor) => { contextualMenuHelper.OnChannelOptionButtonClicked(((CategoryModel)Model).GetChannelInfoMenuOptions(channel), channel, anchor, true); };
                    ((ChannelCellController)cellController).Theme = Theme;
                    break;
                case ItemType.ViewMore:
                    cellController = cellControllerFactory.CreateCellController<ViewMoreCellController>();
                    break;
            }

            return cellController;
        }

        /// <summary>
        /// Only the MyChannels and MyHistory categories have a message; any other category id
        /// yields an empty string.
        /// </summary>
        protected virtual string EmptyListMessage()
        {
            var result = "";

            switch (((CategoryModel)Model).CategoryId)
            {
                case "MyChannels":
                    result = Strings.NoDataLabelMyChannels;
                    break;
                case "MyHistory":
                    result = Strings.NoDataLabelMyHistory;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Gives the row height in dp for each item type, and 0 for unknown types.
        /// </summary>
        protected float GetCellHeight(ICellModel data)
        {
            float height = 0;

            switch (data.ItemType)
            {
                case ItemType.Channel:
                    height = Dimensions.ListItemChannelHeightDp;
                    break;
                case ItemType.ViewMore:
                    height = Dimensions.ListItemVibeNavigationHeightDp;
                    break;
            }

            return height;
        }

        protected override void OnCreateBehaviour()
        {
            base.OnCreateBehaviour();

            // Empty Message
            var emptyMessage = ViewHolder.ListResultView.EmptyMessage;
            // The message is computed only once, so changing CategoryId later does not update the
            // text.
            emptyMessage.Text = EmptyListMessage();

            // Adapter
            var adapter = new ListAdapter(CreateCell, GetCellHeight)
            {
                EmptyElement = emptyMessage
            };

            // List Behaviour
            var listBehaviour = new ListBehavior(ViewHolder.ListResultView.ResultList, adapter)
            {
                EnablePaging = true
            };
            // Paging is enabled, so the behaviour can request further pages as the list scrolls.
            AddBehaviour(listBehaviour);
        }

        protected override void SetupView()
        {
            base.SetupView();
            // Tablets set the view colour directly, while phones choose the page background value;
            // both follow Theme, with Dark giving black.
            if (DeviceUtils.IsTablet)
            {
                View.BackgroundColor = Theme == CellTheme.Dark ? Colors.Black : Colors.White;
            }
            else
            {
                Background = Theme == CellTheme.Dark ? Background.Dark : Background.White;
            }
        }
    }
}
