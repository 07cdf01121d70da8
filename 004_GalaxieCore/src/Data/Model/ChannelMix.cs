/*
 * Pairs one mix channel with the channels it combines. Only replacing Mix raises a change
 * notification; swapping or editing MixedChannels raises none.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Galaxie.Core.Data.Model
{
    public class ChannelMix:DataModelExtension
    {
        private Channel mix;
        public Channel Mix
        {
            get => mix;
            set
            {
                if (value == mix) { return; }
                mix = value;
                NotifyPropertyChanged();
            }
        }

        public IList<Channel> MixedChannels { get; set; } = new List<Channel>();
    }
}
