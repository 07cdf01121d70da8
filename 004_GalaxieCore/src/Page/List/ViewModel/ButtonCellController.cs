/*
 * Shows a single button whose label follows the cell model's PropertyName and whose click runs
 * OnButtonClick.
 */
using System;
using Galaxie.Core.Page.List.Model;
using Galaxie.Core.Page.View.Cells;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.List.ViewModel;

public class ButtonCellController : StingrayCellController
{
    private readonly IButtonCellView buttonCellView = new ButtonCellView();

    public override ICellNativeView CellView => buttonCellView.View;

    /// <summary>
    /// This must be set before the cell is created. OnCellCreated hands the delegate's value at
    /// that moment to the button, so a later assignment is not picked up.
    /// </summary>
    public Action OnButtonClick
    {
        get;
        set;
    }

    protected override ICellViewHolder CellViewHolder => buttonCellView;

    protected override void DoBinding(Stingray.UI.Utils.Binding bindingView)
    {
        bindingView.Bind<CellModel, string>(pm => pm.PropertyName, UpdateButtonLabel);
    }

    protected override void OnCellCreated()
    {
        buttonCellView.ButtonElement.SetClickAction(OnButtonClick, true);
    }

    private void UpdateButtonLabel(string old, string newLabel)
    {
        buttonCellView.ButtonElement.Text = newLabel;
    }
}
