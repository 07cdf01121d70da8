/*
 * A controller contract that exposes a read-only Channel alongside a settable ChannelId and
 * InitialPagePosition.
 */
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Page.Controller.ChannelInfoController
{
    public interface IChannelInfoController : IGalaxieController
    {
        Channel Channel { get; }

        string ChannelId { get; set; }

        int InitialPagePosition { get; set; }
    }
}
