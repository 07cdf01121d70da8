/*
 * Base for rows with an accessory button. It exposes the holder's view as the cell view. At
 * creation it enables the cell and subscribes OnAccessoryElementClick to the holder's
 * AccessoryClicked event. Each subclass decides what its accessory click passes to
 * AccessoryElementAction, and that action is cleared on dispose.
 */
using System;
using Galaxie.Core.Data.Model;
using Stingray.UI.Menu;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.List.ViewModel;

public abstract class CrossCellWithAccessoryController<T> : StingrayCellController where T : DataModelExtension
{
    protected abstract ICrossCellWithAccessoryViewHolder CrossCellViewHolder
    {
        get;
    }

    public virtual Action<T, IAnchor> AccessoryElementAction
    {
        get;
        set;
    }

    public override ICellNativeView CellView => CrossCellViewHolder.View;

    protected override ICellViewHolder CellViewHolder => CrossCellViewHolder;

    protected override void Dispose(bool disposing)
    {
        AccessoryElementAction = null;
        base.Dispose(disposing);
    }

    /// <summary>
    /// Overrides must call this base method, otherwise the cell is not enabled and the accessory
    /// event is never subscribed.
    /// </summary>
    protected override void OnCellCreated()
    {
        CellView.SetEnabled(true);
        CrossCellViewHolder.AccessoryClicked += OnAccessoryElementClick;
    }

    protected abstract void OnAccessoryElementClick();
}
