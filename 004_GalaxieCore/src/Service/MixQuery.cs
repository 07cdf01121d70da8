/*
 * Adapts the communication layer's channel-mix requests to the core data model. Each public method
 * issues one request and returns a new promise. That promise is fulfilled with the response parsed
 * by a parser from modelParserFactory, or failed with the request's error unchanged. Every request
 * except the channel lookup by mix id also sends the default channel data options from
 * defaultValues. Renaming a mix and editing its channels share one edit request, and each passes
 * null for the part it does not set.
 */
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Communication.Galaxie.Request.Parameters;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Data.ModelParser;
using Stingray.UI.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using Channel = Galaxie.Core.Data.Model.Channel;
using ChannelMix = Galaxie.Core.Data.Model.ChannelMix;

namespace Galaxie.Core.Service
{
    internal class MixQuery : IMixQuery
    {
        private readonly ICommunicationMixQuery communicationMixQuery;
        private readonly IRequestDefaultValues defaultValues;
        private readonly IModelParserFactory modelParserFactory;

        /// <summary>
        /// Throws ArgumentNullException if any dependency is null, so the methods can use them
        /// without checks.
        /// </summary>
        public MixQuery(ICommunicationMixQuery communicationMixQuery, IModelParserFactory modelParserFactory,
            IRequestDefaultValues defaultValues)
        {
            this.communicationMixQuery =
                communicationMixQuery ?? throw new ArgumentNullException(nameof(communicationMixQuery));
            this.modelParserFactory =
                modelParserFactory ?? throw new ArgumentNullException(nameof(modelParserFactory));
            this.defaultValues =
                defaultValues ?? throw new ArgumentNullException(nameof(defaultValues));
        }

        /// <summary>
        /// Creates a mix with the given name and channel ids; the returned promise resolves only
        /// after the response has been parsed into a core ChannelMix.
        /// </summary>
        public Promise<ChannelMix, Error> CreateChannelMix(string name, IList<string> channelsInMix)
        {
            Promise<ChannelMix, Error> promiseResult = new Promise<ChannelMix, Error>();
            var request = communicationMixQuery.CreateChannelMix(name, channelsInMix,
                defaultValues.GetDefaultChannelsDataOption);
            request.OnThen += channelMix =>
            {
                ChannelMix model = modelParserFactory.GetParser<ModelParserChannelMix>().Parse(channelMix);
                promiseResult.Fulfill(model);
            };
            request.OnOtherwise += error => promiseResult.Fail(error);
            return promiseResult;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Replaces the mix's channel ids through the edit request, sending null as the name.
        /// </summary>
        public Promise<ChannelMix, Error> EditChannelsInMix(string channelMixId, IList<string> channelIds)
        {
            Promise<ChannelMix, Error> promiseResult = new Promise<ChannelMix, Error>();
            var request = communicationMixQuery.EditChannelMix(channelMixId, null, channelIds,
                defaultValues.GetDefaultChannelsDataOption);
            request.OnThen += channelMix =>
            {
                ChannelMix model = modelParserFactory.GetParser<ModelParserChannelMix>().Parse(channelMix);
                promiseResult.Fulfill(model);
            };
            request.OnOtherwise += error => promiseResult.Fail(error);
            return promiseResult;
        }

        /// <summary>
        /// Parses every mix in the returned collection with one parser instance and fulfills with
        /// the resulting list; an empty collection yields an empty list.
        /// </summary>
        public Promise<IList<ChannelMix>, Error> GetChannelMixes()
        {
            Promise<IList<ChannelMix>, Error> promiseResult = new Promise<IList<ChannelMix>, Error>();
            var request = communicationMixQuery.GetChannelMixes(defaultValues.GetDefaultChannelsDataOption);
            request.OnThen += channelMixCollection =>
            {
                ModelParserChannelMix channelMixParser = modelParserFactory.GetParser<ModelParserChannelMix>();
                var result = channelMixCollection.ChannelMixes.Select(channelMix =>
                    channelMixParser.Parse(channelMix)).ToList();
                promiseResult.Fulfill(result);
            };
            request.OnOtherwise += error => promiseResult.Fail(error);
            return promiseResult;
        }

        /// <summary>
        /// Fetches the channels of one mix, without the default data options, and parses each into
        /// a core Channel.
        /// </summary>
        public Promise<IList<Channel>, Error> GetChannelsForChannelMixId(string channelMixId)
        {
            Promise<IList<Channel>, Error> promiseResult = new Promise<IList<Channel>, Error>();
            var request = communicationMixQuery.GetChannelsByChannelMixId(channelMixId);
            request.OnThen += channelCollection =>
            {
                ModelParserChannel channelParser = modelParserFactory.GetParser<ModelParserChannel>();
                var result = channelCollection.Channels.Select(channel =>
                    channelParser.Parse(channel)).ToList();
                promiseResult.Fulfill(result);
            };
            request.OnOtherwise += error => promiseResult.Fail(error);
            return promiseResult;
        }

        /// <summary>
        /// Sends only the new name through the edit request, passing null for the channel ids.
        /// </summary>
        public Promise<ChannelMix, Error> RenameChannelMix(string channelMixId, string newMixName)
        {
            Promise<ChannelMix, Error> promiseResult = new Promise<ChannelMix, Error>();
            var request = communicationMixQuery.EditChannelMix(channelMixId, newMixName, null,
                defaultValues.GetDefaultChannelsDataOption);
            request.OnThen += channelMix =>
            {
                ChannelMix model = modelParserFactory.GetParser<ModelParserChannelMix>().Parse(channelMix);
                promiseResult.Fulfill(model);
            };
            request.OnOtherwise += error => promiseResult.Fail(error);
            return promiseResult;
        }

        /// <summary>
        /// Holds no resources of its own, so disposal does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
