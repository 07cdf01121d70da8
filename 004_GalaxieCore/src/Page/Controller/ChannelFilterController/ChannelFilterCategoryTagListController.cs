/*
 * Runs a list page of the filter tags in one channel filter category. The public setters pass the
 * category id, filter type, data source and click callback into the model. The view holder owns
 * the result list and the two empty-state text lines. When behaviours are created, a list
 * behaviour is added whose adapter makes one cell controller per tag item and sizes rows by
 * device. Its update action reads the model's item list and refreshes the empty-list text from the
 * model's tag code. On phones only, a binding on the data source sets the header title and picks a
 * background from the category id.
 */
using System;
using System.Collections.Immutable;
using Galaxie.Core.Constant;
using Galaxie.Core.Page.List.ViewModel;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Data.Model;
using Stingray.UI.Behavior;
using Stingray.UI.Device;
using Stingray.UI.Widget;
using GenservCommunication = global::Communication.Galaxie;
using Stingray.UI.Controller;
using Stingray.UI.Widget.Style.Interface;
using Stingray.UI.Property.Interface;
using Stingray.UI.Utils;
using Galaxie.Core.Service;

namespace Galaxie.Core.Page.Controller.ChannelFilterController
{
    public class ChannelFilterCategoryTagListController : GalaxieController<ChannelFilterCategoryTagListModel, IChannelFilterCategoryTagListView>
    {
        private readonly ICellControllerFactory cellControllerFactory;

        public ChannelFilterCategoryTagListController(
            ChannelFilterCategoryTagListModel model,
            IChannelFilterCategoryTagListView viewHolder,
            ControllerConstructorParams constructorParams,
            ICellControllerFactory cellControllerFactory
        )
            : base(model, viewHolder, constructorParams)
        {
            this.cellControllerFactory = InstanceHolder.Hold(cellControllerFactory);
        }

        /// <summary>
        /// The page title comes from the model's PropertyName. The phone header set in OnCategory
        /// uses Model.Title instead.
        /// </summary>
        public override string Title => Model.PropertyName;

        /// <summary>
        /// Write-only pass-through: the value is stored on the model and the controller keeps no
        /// copy.
        /// </summary>
        public string CategoryId
        {
            set { Model.CategoryId = value; }
        }

        public GenservCommunication.ChannelFilterType ChannelFilterType
        {
            get { return Model.ChannelFilterType; }
            set { Model.ChannelFilterType = value; }
        }

        public ChannelFilterCategory DataSource
        {
            set { Model.DataSource = value; }
        }

        /// <summary>
        /// Unlike the other pass-through properties, this one reads and writes the view holder, not
        /// the model.
        /// </summary>
        public bool FullPage
        {
            get { return ViewHolder.FullPage; }
            set { ViewHolder.FullPage = value; }
        }

        public Action<ChannelFilterTag> TagClicked
        {
            set { Model.TagClicked = value; }
        }

        /// <summary>
        /// Kept on the controller and not forwarded to the model. SetupView and CreateCell read it,
        /// so it must be set before those run to take effect.
        /// </summary>
        public CellTheme Theme { get; set; }

        protected override void DoBinding(Binding bindingView)
        {
            base.DoBinding(bindingView);

            // Tablets skip this binding, so OnCategory never runs there and this controller sets
            // no header title or background image on tablets.
            if (!DeviceUtils.IsTablet)
            {
                bindingView.Bind<ChannelFilterCategoryTagListModel, ChannelFilterCategory>(model => model.DataSource, OnCategory);
            }
        }

        protected override void OnCreateBehaviour()
        {
            base.OnCreateBehaviour();

            ListAdapter listAdapter = new ListAdapter(CreateCell, GetCellHeight);

            // The update action falls back to an empty list when ItemList is null, so UpdateList
            // can read Count without a null check. It passes null as the old list.
            ListBehavior resultListBehavior = new ListBehavior(ViewHolder.ListResultView.ResultList, listAdapter)
            {
                UpdateListAction = () => UpdateList(null, Model.ItemList ?? ImmutableList<ICellModel>.Empty),
            };
            AddBehaviour(resultListBehavior);
        }

        protected override void OnResume()
        {
            base.OnResume();
            if (!DeviceUtils.IsTablet)
            {
                NavigationController.Header.Visibility = Visibility.Visible;
            }
        }

        protected override void SetupView()
        {
            base.SetupView();

            if (DeviceUtils.IsTablet)
            {
                // Only tablets get a solid background colour here; on phones the page background
                // comes from OnCategory.
                View.BackgroundColor = Theme == CellTheme.DARK ? Constant.UI.Colors.Black : Constant.UI.Colors.White;
            }

            ViewHolder.ListResultView.ResultList.SeparatorColor = Constant.UI.Colors.GrayDark4DAlpha50;
            ViewHolder.EmptyFirstLine.TextColor = Theme == CellTheme.DARK ? Constant.UI.Colors.White : Constant.UI.Colors.GrayDark4D;
            ViewHolder.EmptySecondLine.TextColor = Theme == CellTheme.DARK ? Constant.UI.Colors.White : Constant.UI.Colors.GrayDark4D;
        }

        /// <summary>
        /// Only FILTER_ITEM_TAG items get a controller, and any other item type returns null. Each
        /// tag cell's click action is the model's OnItemClick, so tag clicks are handled by the
        /// model rather than here.
        /// </summary>
        private ICellController CreateCell(ICellModel data)
        {
            ICellController controller = null;
            switch (data.ItemType)
            {
                case (int)CellType.FILTER_ITEM_TAG:
                    controller =
                        cellControllerFactory.CreateCellController<ChannelFilterCellController>();
                    ((ChannelFilterCellController)controller).OnTagClickedAction =
                        ((ChannelFilterCategoryTagListModel)Model).OnItemClick;
                    ((ChannelFilterCellController)controller).Theme = Theme;
                    break;
                default:
                    break;
            }
            return controller;
        }

        /// <summary>
        /// Rows are 70 high on tablets and 46 on phones. Any other item type gets 0, matching the
        /// null controller from CreateCell.
        /// </summary>
        private float GetCellHeight(ICellModel data)
        {
            float value = 0;
            switch (data.ItemType)
            {
                case (int)CellType.FILTER_ITEM_TAG:
                    value = DeviceUtils.IsTablet ? 70 : 46;
                    break;
                default:
                    break;
            }
            return value;
        }

        private void OnCategory(ChannelFilterCategory old, ChannelFilterCategory value)
        {
            HeaderComponents.Title = Model.Title;
            NavigationController.Header.SetTitle(Model.Title, false);
            switch (value?.Id)
            {
                case "ACTIVITY":
                    this.Background = Core.Page.Background.FilterActivity;
                    break;
                case "ERA":
                    this.Background = Core.Page.Background.FilterEra;
                    break;
                case "GENRE":
                    this.Background = Core.Page.Background.FilterGenre;
                    break;
                case "MOOD":
                    this.Background = Core.Page.Background.FilterMood;
                    break;
                case "THEME":
                    this.Background = Core.Page.Background.FilterTheme;
                    break;
                case null:
                    this.Background = Core.Page.Background.ChannelFilterSelector;
                    break;
                default:
                    break;
            }

            BackgroundManager.SetBackground(Background);
        }

        /// <summary>
        /// Only the NoChannelFound and MaxTagSelected tag codes update the empty-list text, and any
        /// other code leaves it unchanged. NoChannelFound passes an empty second line. The old list
        /// is not used.
        /// </summary>
        private void UpdateList(IImmutableList<ICellModel> old, IImmutableList<ICellModel> value)
        {
            bool emptyList = value.Count == 0;

            switch (Model.TagCode)
            {
                case GenservCommunication.TagCode.NoChannelFound:
                    ViewHolder.UpdateEmptyListText(emptyList, Model.NoChannelFoundText, "");
                    break;
                case GenservCommunication.TagCode.MaxTagSelected:
                    ViewHolder.UpdateEmptyListText(emptyList, Model.MaxTagSelectedFirstLineText, Model.MaxTagSelectedSecondLineText);
                    break;
            }
        }
    }
}
