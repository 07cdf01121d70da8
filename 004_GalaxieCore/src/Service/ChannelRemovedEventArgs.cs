/*
 * Event arguments holding one settable Channel for subscribers to read.
 */
using System;
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Service
{
    class ChannelRemovedEventArgs : EventArgs
    {
        public Channel Channel { get; set; }
    }
}
