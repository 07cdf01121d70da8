/*
 * Base for channel rows. It binds the cell model's channel and refreshes the row's attributed text
 * whenever the name, number, like status or smart state changes. All four properties share
 * UpdateChannel, which redraws the whole text from the channel rather than using the changed
 * value. A tap on the accessory passes the channel and the popup anchor to AccessoryElementAction.
 */
using System.ComponentModel;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.List.Model;
using Stingray.UI.Utils;
using Stingray.UI.Core.API.Service;
using Stingray.UI.Threading;

namespace Galaxie.Core.Page.List.ViewModel;

public abstract class CompactChannelCellController : CrossCellWithAccessoryController<Channel>
{
    private readonly IUIThreadQueue uiThread = ServiceLocator.GetService<IUIThreadQueue>();

    protected abstract ICompactChannelCellView ChannelCellView
    {
        get;
    }

    protected ChannelCellModel ChannelCellModel => (ChannelCellModel)CellModel;

    protected override ICrossCellWithAccessoryViewHolder CrossCellViewHolder => ChannelCellView;

    protected override void Dispose(bool disposing)
    {
        AccessoryElementAction = null;
        base.Dispose(disposing);
    }

    protected override void DoBinding(Binding bindingView)
    {
        // These bindings use property names as strings, so each must match the channel's property
        // name exactly or no update arrives.
        bindingView.Bind("Name", UpdateChannel);
        bindingView.Bind("Number", UpdateChannel);
        bindingView.Bind("LikeStatus", UpdateChannel);
        bindingView.Bind("SmartState", UpdateChannel);
    }

    protected override void OnAccessoryElementClick()
    {
        AccessoryElementAction(ChannelCellModel.Channel, CrossCellViewHolder.PopupMenuAnchor.ToAnchor());
    }

    protected override void SetBindingSource(INotifyPropertyChanged source)
    {
        Binding.BindingSource = ChannelCellModel.Channel;
    }

    private void UpdateChannel()
    {
        // The redraw is queued through the UI thread queue. The closure reads ChannelCellModel
        // when it runs, so it draws whichever model the cell holds at that moment.
        uiThread.Call(() =>
        {
            ChannelCellView.UpdateChannelAttributedText(ChannelCellModel.Channel);
        });
    }
}
