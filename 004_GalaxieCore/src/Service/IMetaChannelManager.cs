/*
 * Saves the chosen meta channel categories for a channel and raises an event carrying the changed
 * meta channel.
 */
using System;
using Communication.Galaxie.Model;
using Galaxie.Core.Data.Model;
using Channel = Galaxie.Core.Data.Model.Channel;

namespace Galaxie.Core.Service
{
    public interface IMetaChannelManager
    {
        /// <summary>
        /// The event type is written in full, though the Channel alias names the same type.
        /// </summary>
        event EventHandler<Galaxie.Core.Data.Model.Channel> MetaChannelChanged;

        void SaveMetaChannelOptionsSelection(Channel channel, MetaChannelCategory[] categories);
    }
}
