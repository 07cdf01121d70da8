/*
 * Shows a paged, dark-themed list of all channel filter tags for searching. The model holds the
 * request function passed to SetListRequest. The list is built by a ListAdapter whose cell and
 * height callbacks both switch on item type, so only item type 16 produces a cell.
 */
using System;
using Communication.Galaxie.Model;
using Galaxie.Core.Constant;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Data.Model;
using Stingray.UI.Behavior;
using Stingray.UI.Device;
using Stingray.UI.Utils;
using Stingray.UI.Widget;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Resources;
using Galaxie.Core.Page.List.ViewModel;
using PaginatedList = Galaxie.Core.Data.Model.PaginatedList;

namespace Galaxie.Core.Page.Controller.ChannelFilterController
{
	/// <summary>
	/// A controller for <see cref="Model.SearchAllChannelFilterTagListModel"/>.
	/// </summary>
	public class SearchAllChannelFilterTagListController
		: GalaxieController<SearchAllChannelFilterTagListModel, IChannelFilterTagListView>
	{
		private readonly ICellControllerFactory cellControllerFactory;

		public override String Title {
			get { return Strings.SearchVibeFilters; }
		}

		public SearchAllChannelFilterTagListController(SearchAllChannelFilterTagListModel model, IChannelFilterTagListView viewHolder,
			ControllerConstructorParams constructorParams, ICellControllerFactory cellControllerFactory)
			: base(model, viewHolder, constructorParams)
		{
			this.cellControllerFactory = InstanceHolder.Hold(cellControllerFactory);
		}

		/// <summary>
		/// Sets a function to invoke with all tags.
		/// </summary>
		public void SetListRequest(Func<Promise<PaginatedList, Error>> getListRequest)
		{
			Model.GetListAction = getListRequest;
		}

		protected override void OnCreateBehaviour()
		{
			base.OnCreateBehaviour();

			var listAdapter = new ListAdapter(CreateCell, GetCellHeight);

			var listBehavior = new ListBehavior(ViewHolder.ListResultView.ResultList, listAdapter) {
				EnablePaging = true
			};

			AddBehaviour(listBehavior);
		}

		protected override void SetupView()
		{
			base.SetupView();

			Background = Page.Background.Dark;

			ViewHolder.ListResultView.ResultList.SeparatorColor = Colors.GrayDark4DAlpha50;
		}

		private ICellController CreateCell(ICellModel data)
		{
			ICellController cellController = null;
            switch (data.ItemType) {
                // Item type 16 gives a dark filter cell whose tag clicks are passed to
                // Model.OnItemClick. Any other type returns null.
                case 16:
                    cellController = cellControllerFactory.CreateCellController<ChannelFilterCellController>();

                    var channelFilterCellController = (ChannelFilterCellController) cellController;
                    channelFilterCellController.OnTagClickedAction = Model.OnItemClick;
                    channelFilterCellController.Theme = CellTheme.Dark;
                    break;
            }

			return cellController;
		}

		private float GetCellHeight(ICellModel data)
		{
			var height = 0f;

            switch (data.ItemType) {
                case 16:
                    // Type 16 cells are 70 high on tablets and 46 otherwise. Unmatched types get
                    // 0, which matches the null cell CreateCell returns for them.
                    if (DeviceUtils.IsTablet) {
                        height = 70;
                    } else {
                        height = 46;
                    }
                    break;
            }

			return height;
		}
	}
}
