/*
 * Wraps the request manager in typed, promise-based queries for channel mixes. Each method builds
 * a request object, queues it, and relays the outcome into a new promise. On success, the untyped
 * model from the request manager is cast to the type the caller expects. On failure, the error is
 * passed unchanged to the returned promise's Fail. Calls share no state beyond the injected
 * request manager, so they can be made in any order.
 */
using System;
using System.Collections.Generic;
using Communication.Galaxie.Model;
using Communication.Galaxie.Request.Implementation;
using Stingray.UI.Utils;

namespace Communication.Galaxie
{
    internal class CommunicationMixQuery : ICommunicationMixQuery
    {
        private readonly IRequestManager requestManager;

        public CommunicationMixQuery(IRequestManager requestManager)
        {
            // A null manager is rejected here, so every query can queue requests without checking
            // for it.
            this.requestManager = requestManager ?? throw new ArgumentNullException(nameof(requestManager));
        }

        public Promise<ChannelMix, Error> CreateChannelMix(string name, IList<string> channelsInMix,
            IEnumerable<DataOption> dataOptions)
        {
            var promise = new Promise<ChannelMix, Error>();

            var createChannelMixRequest = new CreateChannelMix
            {
                Name = name,
                ChannelsInMix = channelsInMix
            };

            var promiseDataModel = requestManager.QueueRequest(createChannelMixRequest);

            // The cast assumes the request manager produced a ChannelMix for this request. Any
            // other model type throws InvalidCastException inside the handler instead of failing
            // the promise.
            promiseDataModel.OnThen += model => { promise.Fulfill((ChannelMix)model); };

            // Errors pass straight through, so callers receive the request manager's own Error
            // object rather than a wrapped one.
            promiseDataModel.OnOtherwise += promise.Fail;

            return promise;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public Promise<ChannelMix, Error> EditChannelMix(string channelMixId, string name, IList<string> channelsInMix,
            IEnumerable<DataOption> dataOptions)
        {
            var promise = new Promise<ChannelMix, Error>();

            // Same flow as creation, except the request also carries the id of the mix being
            // changed.
            var editChannelMixRequest = new EditChannelMix
            {
                Name = name,
                ChannelsInMix = channelsInMix,
                ChannelMixId = channelMixId
            };

            var promiseDataModel = requestManager.QueueRequest(editChannelMixRequest);

            promiseDataModel.OnThen += model => { promise.Fulfill((ChannelMix)model); };

            promiseDataModel.OnOtherwise += promise.Fail;

            return promise;
        }

        public Promise<ChannelMixCollection, Error> GetChannelMixes(IEnumerable<DataOption> dataOptions)
        {
            var promise = new Promise<ChannelMixCollection, Error>();

            // Only the data options go into this request; it carries no id or name.
            var getChannelMixesRequest = new GetChannelMixes
            {
                DataOptions = dataOptions
            };

            var promiseDataModel = requestManager.QueueRequest(getChannelMixesRequest);

            promiseDataModel.OnThen += model => { promise.Fulfill((ChannelMixCollection)model); };

            promiseDataModel.OnOtherwise += promise.Fail;

            return promise;
        }

        public Promise<ChannelCollection, Error> GetChannelsByChannelMixId(string channelMixId)
        {
            var promise = new Promise<ChannelCollection, Error>();

            var getUnifieldAssetsByCategoryRequest = new GetChannelsForChannelMixId
            {
                ChannelMixId = channelMixId
            };

            var promiseDataModel = requestManager.QueueRequest(getUnifieldAssetsByCategoryRequest);

            promiseDataModel.OnThen += model => { promise.Fulfill((ChannelCollection)model); };

            promiseDataModel.OnOtherwise += promise.Fail;

            return promise;
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
