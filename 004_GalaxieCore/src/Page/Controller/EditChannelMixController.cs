/*
 * Shows the channels in the current mix and lets the user remove them one at a time or all at
 * once. CurrentMix and Title pass straight through to the model. The list builds one cell
 * controller per item, and each cell's accessory action calls Model.RemoveFromMix. A Clear button
 * in the header opens a confirmation dialog whose Yes button calls Model.RemoveAllFromMix. The
 * button's look and clickability follow the model's ItemList through the binding in DoBinding.
 * UpdateClearButton dereferences clearButton without a null check, so OnCreateHeaderComponents
 * must have created the button before that binding first calls back.
 */
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Data;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Dialog;
using Galaxie.Core.Page.List.ViewModel;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Resources;
using Stingray.UI;
using Stingray.UI.Behavior;
using Stingray.UI.Controller;
using Stingray.UI.Dialog;
using Stingray.UI.Graphic;
using Stingray.UI.Menu;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style;
using Galaxie.Core.Service;
using Stingray.UI.Utils;

namespace Galaxie.Core.Page.Controller
{
	public class EditChannelMixController : GalaxieController<EditChannelMixModel, IEditChannelMixView>
	{
		private readonly ICellControllerFactory cellControllerFactory;
		private readonly IDialogPresenter dialogPresenter;
		/// <summary>
		/// Created in OnCreateHeaderComponents and restyled by UpdateClearButton each time ItemList
		/// changes.
		/// </summary>
		private ButtonElement clearButton;

		public EditChannelMixController(EditChannelMixModel model, IEditChannelMixView viewHolder,
			ControllerConstructorParams constructorParams, ICellControllerFactory cellControllerFactory, IDialogPresenter dialogPresenter)
			: base(model, viewHolder, constructorParams)
		{
			this.cellControllerFactory = cellControllerFactory;
			this.dialogPresenter = InstanceHolder.Hold(dialogPresenter);
		}

		public override string Title
		{
			get { return Model.Title; }
		}

		/// <summary>
		/// Write-only, so the mix can be handed to the model but not read back through the
		/// controller.
		/// </summary>
		public Channel CurrentMix
		{
			set { Model.CurrentMix = value; }
		}

		protected override void DoBinding(Binding bindingView)
		{
			base.DoBinding(bindingView);
			
			// Any change to ItemList re-evaluates the Clear button, so removing the last channel
			// greys it out again.
			bindingView.Bind<EditChannelMixModel>(model => model.ItemList, UpdateClearButton);
		}

		/// <summary>
		/// Every row is a channel row, so the height ignores the cell data and is the same for all
		/// cells.
		/// </summary>
		protected float GetCellHeight(ICellModel data)
		{
			return Galaxie.Core.Constant.UI.Dimensions.ListItemChannelHeightDp;
		}

		protected override void OnCreateBehaviour()
		{
			base.OnCreateBehaviour();
			ITextElement emptyListMessage = ViewHolder.ListResultView.EmptyMessage;
			// The empty message gets its mix-specific text here and is also given to the adapter
			// to show when the list has no items.
			emptyListMessage.Text = Strings.NoDataLabelMyChannelMix;
			ListAdapter adapter = new ListAdapter(CreateCell, GetCellHeight);
			adapter.EmptyElement = emptyListMessage;
			ListBehavior listBehavior = new ListBehavior(ViewHolder.ListResultView.ResultList, adapter);
			// Paging is off for this list, unlike the exclusivities list.
			listBehavior.EnablePaging = false;
			AddBehaviour(listBehavior);
		}

		protected override void OnCreateHeaderComponents()
		{
			// Starts hidden and unclickable, and stays that way until UpdateClearButton runs from
			// the ItemList binding.
			clearButton = new ButtonElement(ButtonStyle.Header)
			{
				Text = Strings.Clear,
				EnableClick = false,
				Visibility = Visibility.Hide
			};
			clearButton.SetClickAction(OpenClearDialog);
			HeaderComponents.RightNavigationItem = clearButton;
		}

		protected override void SetupView()
		{
			base.SetupView();
			Background = Background.Dark;
		}

		private ICellController CreateCell(ICellModel data)
		{
			var cellController = cellControllerFactory.CreateCellController<EditChannelMixCellController>();
			// The second argument is ignored here, and a tap removes the channel from the mix at
			// once with no confirmation.
			cellController.AccessoryElementAction = (channel, _) =>
			{
				Model.RemoveFromMix(channel);
			};
			return cellController;
		}

		private void OpenClearDialog()
		{
			// The dialog cannot be dismissed, so the user has to pick Yes or No. Only Yes carries
			// an action, and No passes null.
			var clearMixDialog = DialogIconHelper.AddDialogIcon(new StyledDialogBuilder(), DialogIconType.WarningChannelMix)
				.SetIsDismissible(false)
			    .SetTitle(Strings.ClearMixDialogTitle)
			    .SetMessage(Strings.ClearMixDialogMessage)
			    .AddButton(new DialogButton(StingrayStrings.Yes, DialogButtonStyle.Rounded, Model.RemoveAllFromMix))
			    .AddButton(new DialogButton(StingrayStrings.No, DialogButtonStyle.Cancel, null));
			
			dialogPresenter.Show(clearMixDialog.Build());
		}

		/// <summary>
		/// Once it runs, the button is always visible; only its colour and clickability depend on
		/// the list.
		/// </summary>
		private void UpdateClearButton()
		{
			clearButton.Visibility = Visibility.Show;
			// Lifted comparison: with a null ItemList, null > 0 is false, so a null list and an
			// empty list both give a grey, disabled button. With 3 items the button turns blue and
			// clickable.
			if (Model.ItemList?.Count > 0)
			{
				clearButton.TextColor = Colors.StingrayBlue;
				clearButton.EnableClick = true;
			}
			else
			{
				clearButton.TextColor = Color.DARK_GRAY;
				clearButton.EnableClick = false;
			}
		}
	}
}
