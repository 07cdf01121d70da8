/*
 * Carries what happened to a channel mix, with the channel and the mix involved.
 */
using Communication.Galaxie;
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Service
{
    public class MixEventArgs
    {
        public ActionTypeOnMix ActionType { get; set; }
        public Channel Channel { get; set; }
        public ChannelMix ChannelMix { get; set; }
    }
}
