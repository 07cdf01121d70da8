/*
 * Shows a header row whose text follows the cell model's PropertyName. Creation does no setup, so
 * the view keeps its own styling.
 */
using Galaxie.Core.Page.List.Model;
using Galaxie.Core.Page.View.Cells;
using Stingray.UI.Utils;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.List.ViewModel;

public class ChannelFilterMixerHeaderCellController : StingrayCellController
{
    private readonly IChannelFilterMixerHeaderCellView channelFilterMixerHeaderCellView = new ChannelFilterMixerHeaderCellView();

    public override ICellNativeView CellView => channelFilterMixerHeaderCellView.View;

    protected override ICellViewHolder CellViewHolder => channelFilterMixerHeaderCellView;

    protected override void DoBinding(Binding bindingView)
    {
        bindingView.Bind<CellModel, string>(pm => pm.PropertyName, UpdateHeaderLabel);
    }

    protected override void OnCellCreated()
    {
    }

    private void UpdateHeaderLabel(string old, string text)
    {
        channelFilterMixerHeaderCellView.HeaderText.Text = text;
    }
}
