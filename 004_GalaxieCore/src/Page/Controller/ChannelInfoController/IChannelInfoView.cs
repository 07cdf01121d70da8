using Galaxie.Core.Data.Model;
using Stingray.UI.Controller;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller.ChannelInfoController
{
    /// <summary>
    /// Base contract shared by the phone and tablet channel info views.
    /// </summary>
    public interface IChannelInfoView : IViewHolder
    {
        /// <summary>
        /// This interface defines the contract for handling channel info views.
        /// </summary>

        void SetCustomPageHeader(HeaderComponents headerComponents, Channel channel);

        /// <summary>
        /// Refreshes the channel's attributed text from the given channel.
        /// </summary>
        void UpdateChannelAttributedText(Channel channel);
    }
}
