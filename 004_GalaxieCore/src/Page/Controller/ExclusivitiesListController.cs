/*
 * Shows a paged list of exclusive channels made of header rows and channel rows. CreateCell and
 * GetCellHeight both switch on the row's ItemType, so each row type gets a matching controller and
 * height. Tapping the accessory on a channel row opens a contextual menu whose options the model
 * builds for that channel.
 */
using Galaxie.Core.Constant;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Data;
using Galaxie.Core.Page.List.ViewModel;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Resources;
using Galaxie.Core.Service;
using Stingray.UI.Behavior;
using Stingray.UI.Controller;
using Stingray.UI.Widget;
using Stingray.UI.Dialog;
using Stingray.UI.Utils;

namespace Galaxie.Core.Page.Controller
{
	public class ExclusivitiesListController : GalaxieController<ExclusivitiesModel, IExclusivitiesListView>
	{
		private readonly ICellControllerFactory cellControllerFactory;
		private readonly IContextualMenuHelper contextualMenuHelper;

		public ExclusivitiesListController(ExclusivitiesModel model, IExclusivitiesListView viewHolder,
			ControllerConstructorParams constructorParams, ICellControllerFactory cellControllerFactory, IContextualMenuHelper contextualMenuHelper)
			: base(model, viewHolder, constructorParams)
		{
			this.cellControllerFactory = InstanceHolder.Hold(cellControllerFactory);
			this.contextualMenuHelper = InstanceHolder.Hold(contextualMenuHelper);
		}

		public override string Title
		{
			get { return Strings.ExclusivitiesTitle; }
		}

		protected override void OnCreateBehaviour()
		{
			base.OnCreateBehaviour();
			// Both callbacks receive each row's ICellModel and must agree on row type for the list
			// to lay out correctly.
			ListAdapter adapter = new ListAdapter(CreateCell, GetCellHeight);
			adapter.EmptyElement = ViewHolder.ListResultView.EmptyMessage;
			ListBehavior listBehavior = new ListBehavior(ViewHolder.ListResultView.ResultList, adapter);
			// Paging is on here, unlike the channel mix list.
			listBehavior.EnablePaging = true;
			AddBehaviour(listBehavior);
		}

		protected override void SetupView()
		{
			// The background is set before base.SetupView runs here.
			Background = Background.Dark;
			base.SetupView();
		}

		/// <summary>
		/// An ItemType that is neither Header nor Channel leaves cellController null, and that null
		/// is returned.
		/// </summary>
		private ICellController CreateCell(ICellModel data)
		{
			ICellController cellController = null;
			switch (data.ItemType)
			{
				case (int)ListItemType.Header:
				{
					var controller = cellControllerFactory.CreateCellController<HeaderCellController>();
					// Header rows use the Exclusivities header style.
					controller.HeaderStyle = HeaderStyle.Exclusivities;
					cellController = controller;
					break;
				}
				case (int)ListItemType.Channel:
				{
					var controller = cellControllerFactory.CreateCellController<ChannelCellController>();
					controller.AccessoryElementAction = (channel, anchor) =>
					{
						// Options come from Model.GetChannelInfoMenuOptions for the tapped
						// channel, and the anchor from the cell is passed to the menu helper with
						// them.
						contextualMenuHelper.OnChannelOptionButtonClicked(Model.GetChannelInfoMenuOptions(channel), channel, anchor, true);
					};
					cellController = controller;
				}
					break;
			}
			return cellController;
		}

		/// <summary>
		/// Heights match CreateCell's cases: a header is 34 and a channel uses the shared channel
		/// row height. Any other type falls through and returns 0.
		/// </summary>
		private float GetCellHeight(ICellModel data)
		{
			float height = 0;
			switch (data.ItemType)
			{
				case (int)ListItemType.Header:
					height = 34f;
					break;
				case (int)ListItemType.Channel:
					height = Dimensions.ListItemChannelHeightDp;
					break;
			}
			return height;
		}
	}
}
