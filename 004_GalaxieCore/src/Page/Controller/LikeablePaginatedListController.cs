/*
 * Drives a paginated list of liked or banned artists or tracks. It registers a paging list
 * behavior whose adapter builds artist or track cells and sizes them by device. Its properties
 * mostly forward to the model or the view holder, and setting either ItemDataType or
 * ListLikeStatus recomputes the title from both values. The empty-list message is picked from the
 * like status, the list context, the data type and the app brand, then formatted with ContextName.
 * ContextName, ListContext, Theme and the model values should therefore be set before
 * OnCreateBehaviour runs. Each cell's accessory opens a like-aware popup menu whose items come
 * from the model.
 */
using System.Collections.Generic;
using System.Globalization;
using Communication.Galaxie;
using Galaxie.Core.Constant;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.List.ViewModel;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Resources;
using Galaxie.Core.Service;
using Galaxie.Core.Setup;
using Stingray.UI.Behavior;
using Stingray.UI.Controller;
using Stingray.UI.Menu;
using Stingray.UI.Property.Interface;
using Stingray.UI.Utils;
using Stingray.UI.Widget;
using CellTheme = Galaxie.Core.Constant.CellTheme;

namespace Galaxie.Core.Page.Controller
{
    public class LikeablePaginatedListController<T> : GalaxieController<T, ILikeablePaginatedListView>, IChannelInfoPageController where T : LikeablePaginatedListModel
    {
        readonly ICellControllerFactory cellControllerFactory;
        readonly IContextualMenuHelper contextualMenuHelper;
        /// <summary>
        /// Backing value for Title. Both AdjustTitle and SetTitle write it, so whichever of them
        /// runs last decides the title.
        /// </summary>
        string title;

        public LikeablePaginatedListController(T model, ILikeablePaginatedListView viewHolder, ControllerConstructorParams constructorParams, ICellControllerFactory cellControllerFactory, IContextualMenuHelper contextualMenuHelper) : base(model, viewHolder, constructorParams)
        {
            this.cellControllerFactory = InstanceHolder.Hold(cellControllerFactory);
            this.contextualMenuHelper = InstanceHolder.Hold(contextualMenuHelper);
        }

        public override string Title => title;

        /// <summary>
        /// Forwards to the model only when the model itself implements IChannelInfoPageController.
        /// Otherwise the getter yields default and the setter does nothing.
        /// </summary>
        public Channel Channel
        {
            get => Model is IChannelInfoPageController pageController ? pageController.Channel : default;
            set
            {
                if (Model is IChannelInfoPageController pageController)
                    pageController.Channel = value;
            }
        }

        public string ContextName { get; set; }

        /// <summary>
        /// FullPage and Theme hold no state here; they read and write the view holder directly.
        /// </summary>
        public bool FullPage
        {
            get => ViewHolder.FullPage;
            set => ViewHolder.FullPage = value;
        }

        public DataType ItemDataType
        {
            get => ((LikeablePaginatedListModel) Model).ItemDataType;
            set
            {
                ((LikeablePaginatedListModel) Model).ItemDataType = value;
                // The title depends on both ItemDataType and ListLikeStatus, so it is recomputed
                // here and again when the other one is set. For example, setting Track and then
                // Liked ends with the liked-tracks label.
                AdjustTitle();
            }
        }

        public LikeableListContext ListContext { get; set; }

        public LikeStatus ListLikeStatus
        {
            get => ((LikeablePaginatedListModel) Model).ListLikeStatus;
            set
            {
                ((LikeablePaginatedListModel) Model).ListLikeStatus = value;
                // Same recomputation as for ItemDataType, so the title always matches the current
                // pair of values.
                AdjustTitle();
            }
        }

        public CellTheme Theme
        {
            get => ViewHolder.Theme;
            set => ViewHolder.Theme = value;
        }

        public void LoadList(PaginatedList list)
        {
            // Only a search "view all" model keeps the list; any other model ignores the call.
            if (Model is SearchAllResultListModel searchModel)
                searchModel.ViewAllList = list;
        }

        public void SetTitle(string value)
        {
            // Replaces the computed title until ItemDataType or ListLikeStatus is set again.
            title = value;
        }

        public void SetTuneEventDetailId(string id)
        {
            // Only a history detail model takes the id; for other models the call has no effect.
            if (Model is HistoryDetailModel historyModel)
            {
                historyModel.TuneEventDetailId = id;
            }
        }

        protected override void OnCreateBehaviour()
        {
            base.OnCreateBehaviour();

            // With a non-blank ContextName the empty element gets styled, formatted text;
            // otherwise its text is cleared.
            ITextElement emptyElement = ViewHolder.ListResultView.EmptyMessage;
            if (!string.IsNullOrWhiteSpace(ContextName))
            {
                // A Light theme gets white text and any other theme dark gray, both in the bold
                // large font.
                ITextAttributes attributes = new TextAttributes()
                {
                    TextColor = Theme == Constant.CellTheme.Light ? Constant.UI.Colors.White : Constant.UI.Colors.GrayDark4D,
                    Font = Constant.UI.Fonts.BOLD.WithSize(Constant.UI.FontDimensions.LARGE_FONT_SIZE)
                };
                // ContextName fills the {0} slot of the unformatted text. It is also handed to
                // MakeAttributedText, in an array, together with these attributes.
                emptyElement.AttributedText = emptyElement.MakeAttributedText(
                    string.Format(CultureInfo.InvariantCulture, GetUnformattedEmptyListItemText(), ContextName),
                    new[]{ContextName},
                    attributes);
            }
            else
            {
                emptyElement.Text = "";
            }

            // CreateCell and GetCellHeight are passed as callbacks and switch on each item's
            // ItemType. The styled empty element goes to the adapter as well.
            IListAdapter adapter = new ListAdapter(
                CreateCell,
                GetCellHeight)
            {
                EmptyElement = emptyElement
            };

            // Paging is switched on for the result list, and AddBehaviour attaches the behavior to
            // this controller.
            IListBehavior listBehavior = new ListBehavior(ViewHolder.ListResultView.ResultList, adapter)
            {
                EnablePaging = true
            };
            AddBehaviour(listBehavior);
        }

        protected override void OnCreateView()
        {
            ViewHolder.Theme = Theme;
            base.OnCreateView();
        }

        protected override void SetupView()
        {
            base.SetupView();
            // A Light theme gives a dark background and any other theme a white one. Tablets color
            // the view itself, while phones set the page background.
            if (Stingray.UI.Device.DeviceUtils.IsTablet)
            {
                View.BackgroundColor = Theme == Constant.CellTheme.Light ? Constant.UI.Colors.Black : Constant.UI.Colors.White;
            }
            else
            {
                Background = Theme == Constant.CellTheme.Light ? Page.Background.Dark : Page.Background.White;
            }
        }

        void AdjustTitle()
        {
            // Only Liked counts as liked, and every other status picks the banned label. Data
            // types other than Artist and Track leave the title unchanged.
            bool liked = ListLikeStatus == LikeStatus.Liked;
            switch (ItemDataType)
            {
                case DataType.Artist:
                    title = liked ? Strings.MyArtistsLabel : Strings.MyBannedArtistsLabel;
                    break;
                case DataType.Track:
                    title = liked ? Strings.MyTracksLabel : Strings.MyBannedTracksLabel;
                    break;
            }
        }

        /// <summary>
        /// Builds a cell controller for artist and track items; any other item type yields null.
        /// </summary>
        ICellController CreateCell(ICellModel data)
        {
            ICellController controller = null;
            switch ((ListItemType) data.ItemType)
            {
                case ListItemType.Artist:
                    controller = cellControllerFactory.CreateCellController<ArtistCellController>();
                    ((ArtistCellController) controller).AccessoryElementAction = (artist, anchor) =>
                    {
                        // The menu items are fetched from the model when the accessory action
                        // fires, for the artist that the cell passes in.
                        IList<PopupMenuItem> items = ((LikeablePaginatedListModel) Model).OnShowArtistOptions(artist);

                        // The popup header shows that artist's name and like status, anchored at
                        // the element the cell supplies.
                        contextualMenuHelper.ShowGenericPopupMenuWithLikeableHeader(
                            items,
                            artist.Name,
                            artist.LikeStatus,
                            anchor,
                            true);
                    };
                    ((ArtistCellController) controller).Theme = Theme;
                    break;
                case ListItemType.Track:
                    // Track cells also show or hide their accessory according to the model's
                    // CanSeeVIPFeatures result, which is read once when the cell is created.
                    controller = cellControllerFactory.CreateCellController<TrackCellController>();
                    ((TrackCellController) controller).AccessoryElementAction = (track, anchor) =>
                    {
                        IList<PopupMenuItem> items = ((LikeablePaginatedListModel) Model).OnShowTrackOptions(track);

                        contextualMenuHelper.ShowGenericPopupMenuWithLikeableHeader(
                            items,
                            track.Title,
                            track.LikeStatus,
                            anchor,
                            true);
                    };
                    ((TrackCellController) controller).Theme = Theme;
                    ((TrackCellController) controller).IsAccessoryItemVisible = ((LikeablePaginatedListModel) Model).CanSeeVIPFeatures();
                    break;
            }
            return controller;
        }

        /// <summary>
        /// An artist row is 70 high on tablet and 46 otherwise, and a track row is 120 or 91. Any
        /// other item type gets 0.
        /// </summary>
        float GetCellHeight(ICellModel data)
        {
            float height = 0;
            switch ((ListItemType) data.ItemType)
            {
                case ListItemType.Artist:
                    height = Stingray.UI.Device.DeviceUtils.IsTablet
                        ? 70
                        : 46;
                    break;
                case ListItemType.Track:
                    height = Stingray.UI.Device.DeviceUtils.IsTablet
                        ? 120
                        : 91;
                    break;
            }
            return height;
        }

        /// <summary>
        /// Returns the format string for the empty message. Unlike and Dislike give the default
        /// label whatever the context.
        /// </summary>
        string GetUnformattedEmptyListItemText()
        {
            DataType dataType = ((LikeablePaginatedListModel) Model).ItemDataType;
            if (ListLikeStatus == LikeStatus.Unlike || ListLikeStatus == LikeStatus.Dislike)
            {
                return Strings.NoDataLabelDefault;
            }

            // Profile-context labels differ when the app brand is DARFM.
            bool isBusiness = AppInformation.Brand == AppBrand.DARFM;
            switch (ListContext)
            {
                case LikeableListContext.ChannelInfo:
                    // In ChannelInfo, Liked gives the like label and any other remaining status
                    // gives the ban label.
                    if (dataType == DataType.Artist)
                    {
                        return ListLikeStatus == LikeStatus.Liked
                            ? Strings.NoDataLabelArtistLikeChannel
                            : Strings.NoDataLabelArtistBanInChannel;
                    }
                    if (dataType == DataType.Track)
                    {
                        return ListLikeStatus == LikeStatus.Liked
                            ? Strings.NoDataLabelTrackLikeChannel
                            : Strings.NoDataLabelTrackBanInChannel;
                    }
                    break;
                case LikeableListContext.Profile:
                    // For example, Profile with Track and Liked under a brand other than DARFM
                    // passes the two artist checks and the DARFM track check, then returns
                    // NoDataLabelTrackLikeProfile.
                    if (dataType == DataType.Artist && isBusiness)
                    {
                        return ListLikeStatus == LikeStatus.Liked
                            ? Strings.NoDataLabelArtistLikeBusiness
                            : Strings.NoDataLabelArtistBanInBusiness;
                    }
                    if (dataType == DataType.Artist && !isBusiness)
                    {
                        return ListLikeStatus == LikeStatus.Liked
                            ? Strings.NoDataLabelArtistLikeProfile
                            : Strings.NoDataLabelArtistBanInProfile;
                    }
                    if (dataType == DataType.Track && isBusiness)
                    {
                        return ListLikeStatus == LikeStatus.Liked
                            ? Strings.NoDataLabelTrackLikeBusiness
                            : Strings.NoDataLabelTrackBanInBusiness;
                    }
                    if (dataType == DataType.Track && !isBusiness)
                    {
                        return ListLikeStatus == LikeStatus.Liked
                            ? Strings.NoDataLabelTrackLikeProfile
                            : Strings.NoDataLabelTrackBanInProfile;
                    }
                    break;
            }
            // Reached for list contexts other than ChannelInfo and Profile, or for data types
            // other than Artist and Track.
            return null;
        }
    }
}
