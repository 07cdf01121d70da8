/*
 * Channel row controller for editing a channel mix. It differs from the standard one only in using
 * EditChannelMixCellView.
 */
using Galaxie.Core.Page.View.Cells;

namespace Galaxie.Core.Page.List.ViewModel;

public class EditChannelMixCellController : BaseChannelCellController
{
    public EditChannelMixCellController()
        : base(new EditChannelMixCellView())
    {
    }
}
