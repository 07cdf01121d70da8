/*
 * Shows a paged list of radio station cells for the section set through RadioSection. The list
 * behaviour created in OnCreateBehaviour asks CreateCell for each cell controller and
 * GetCellHeight for each row height. The view's empty message, with text from EmptyListMessage, is
 * given to the adapter as its empty element.
 */
using Galaxie.Core.Command;
using Galaxie.Core.Constant;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Dialog;
using Galaxie.Core.Page.List.ViewModel;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Resources;
using Galaxie.Core.Service;
using Stingray.UI.Behavior;
using Stingray.UI.Device;
using Stingray.UI.Logging;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller
{
	public class BrowseRadioController
		: GalaxieController<BrowseRadioModel, IBrowseRadioView>
	{
		private readonly ICellControllerFactory cellControllerFactory;

		public BrowseRadioController(BrowseRadioModel model, IBrowseRadioView viewHolder, ControllerConstructorParams constructorParams,
			ICellControllerFactory cellControllerFactory)
			: base(model, viewHolder, constructorParams)
		{
			this.cellControllerFactory = InstanceHolder.Hold(cellControllerFactory);
		}

	    public override string Title => Strings.RadioStations;

		public Data.Model.Section RadioSection
		{
			get => Model.RadioSection;
			set => Model.RadioSection = value;
		}

		public CellTheme Theme
		{
			get => ViewHolder.Theme;
			set => ViewHolder.Theme = value;
		}

		/// <summary>
		/// Every item gets a RadioCellController whatever its data; subclasses can override this to
		/// vary the cell.
		/// </summary>
		protected virtual ICellController CreateCell(ICellModel data)
		{
			return cellControllerFactory.CreateCellController<RadioCellController>();
		}

		/// <summary>
		/// Empty by default; subclasses override it to supply text for the empty list.
		/// </summary>
		protected virtual string EmptyListMessage()
		{
			return "";
		}

		protected float GetCellHeight(ICellModel data)
		{
			// All rows share the channel item height, regardless of data.
			return Dimensions.ListItemChannelHeightDp;
		}

		protected override void OnCreateBehaviour()
		{
			base.OnCreateBehaviour();
			var emptyMessage = ViewHolder.ListResultView.EmptyMessage;
			emptyMessage.Text = EmptyListMessage();

			var adapter = new ListAdapter(CreateCell, GetCellHeight)
			{
				EmptyElement = emptyMessage
			};

			var listBehavior = new ListBehavior(ViewHolder.ListResultView.ResultList, adapter)
			{
				EnablePaging = true
			};
			
			AddBehaviour(listBehavior);
		}

		protected override void SetupView()
		{
			base.SetupView();

			// The dark theme gives black, and any other theme gives white, on both tablet and
			// phone.
			if (DeviceUtils.IsTablet)
				View.BackgroundColor = Theme == CellTheme.Dark ? Colors.Black : Colors.White;
			else
				Background = Theme == CellTheme.Dark ? Background.Dark : Background.White;
		}
	}
}
