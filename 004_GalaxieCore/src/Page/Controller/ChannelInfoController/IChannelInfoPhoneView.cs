/*
 * Extends the channel info view with a collection element and a scrollable header element.
 */
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller.ChannelInfoController
{
    public interface IChannelInfoPhoneView : IChannelInfoView
    {
        ICollectionElement CollectionElement { get; }
        IScrollElement HeaderScrollElement { get; }
    }
}
