/*
 * Channel row controller that uses the standard channel cell view and otherwise behaves exactly as
 * BaseChannelCellController.
 */
using Galaxie.Core.Page.View.Cells;

namespace Galaxie.Core.Page.List.ViewModel;

public class ChannelCellController : BaseChannelCellController
{
    public ChannelCellController()
        : base(new ChannelCellView())
    {
    }
}
