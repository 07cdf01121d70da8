/*
 * Saves a channel's meta-channel category selection through the remote query. When the save
 * resolves, it raises MetaChannelChanged with the Channel that the query returns. The query is
 * registered with an InstanceHolder, and Dispose disposes that holder.
 */
using System;
using System.Linq;
using Communication.Galaxie.Model;
using Galaxie.Core.Data.Model;
using Stingray.UI.Utils;
using Channel = Galaxie.Core.Data.Model.Channel;

namespace Galaxie.Core.Service {
    public class MetaChannelManager : IMetaChannelManager, IDisposable {
        private readonly InstanceHolder instanceHolder;
        private readonly IRemoteQuery remoteQuery;
        /// <summary>
        /// Starts as an empty handler, so Invoke needs no null check even when nothing is
        /// subscribed.
        /// </summary>
        private EventHandler<Channel> metaChannelChanged = (a, b) => { };

        public MetaChannelManager (IRemoteQuery remoteQuery) {
            instanceHolder = new InstanceHolder();
            this.remoteQuery = instanceHolder.Hold(remoteQuery);
        }

        public event EventHandler<Channel> MetaChannelChanged {
            add {
                //We don't want the same delegate twice
                if (!metaChannelChanged.GetInvocationList().Contains(value)) {
                    metaChannelChanged += value;
                }
            }
            remove { metaChannelChanged -= value; }
        }

        public void Dispose () {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void SaveMetaChannelOptionsSelection (Channel channel, MetaChannelCategory[] categories) {
            // The handler receives the Channel from the query's result, not the channel argument
            // passed in here.
            remoteQuery.SaveMetaChannelOptionsSelection(channel.Id, categories)
                       .OnThen += OnMetaChannelOptionsSelectionSaved;
        }

        protected virtual void Dispose (bool disposing) {
            if (!disposing) {
                return;
            }
            instanceHolder.Dispose();
        }

        private void OnMetaChannelOptionsSelectionSaved (Channel channel) {
            metaChannelChanged.Invoke(this, channel);
        }
    }
}
