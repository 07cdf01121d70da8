/*
 * Makes sure a MixManagerData holds the user's channel mixes. It loads them once in the background
 * and creates a default mix when the server returns none. InitIfNeeded is the entry point: it
 * starts an asynchronous fetch and records the data in currentData, so repeated calls during the
 * fetch do not start another. The promise callbacks fill data.ChannelMixes under a lock on data.
 * Success, failure and an abandoned flow all clear currentData, so a later call can retry. Dispose
 * sets isDisposed, which StopFlow checks before any result is written.
 */
using System;
using System.Collections.Generic;
using Communication.Galaxie.Model;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Features;
using Galaxie.Core.Resources;
using Stingray.UI.Utils;
using ChannelMix = Galaxie.Core.Data.Model.ChannelMix;

namespace Galaxie.Core.Service
{
    internal class MixManagerInitializer : IMixManagerInitializer
    {
        private readonly IFeatureService featureService;
        private readonly IMixQuery mixQuery;
        private readonly InstanceHolder instanceHolder;
        /// <summary>
        /// Set under initLock by Dispose and read by StopFlow, so results that arrive after
        /// disposal are dropped.
        /// </summary>
        private bool isDisposed;
        /// <summary>
        /// The data object whose load is in flight, or null when no load is running.
        /// </summary>
        private MixManagerData currentData;
        private readonly object initLock = new object();

        public MixManagerInitializer(IMixQuery mixQuery, IFeatureService featureService)
        {
            instanceHolder = new InstanceHolder();
            this.mixQuery = instanceHolder.Hold(mixQuery);
            this.featureService = instanceHolder.Hold(featureService);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Returns true only when data already holds mixes. Otherwise it returns false and starts a
        /// fetch, unless one is already running for the same object. Example: the first call on
        /// empty data starts the fetch and returns false. A second call before the fetch completes
        /// also returns false and sends no new request. A call after the list is filled returns
        /// true.
        /// </summary>
        public bool InitIfNeeded(MixManagerData data)
        {
            lock (initLock)
            {
                if (!featureService.GetFeature<ChannelMixFeature>().FeatureEnabled || data == null)
                {
                    currentData = null;
                    return false;
                }

                if (data.ChannelMixes.Count > 0)
                {
                    // Init already done
                    currentData = null;
                    return true;
                }

                if (currentData == data)
                {
                    // Already awaiting
                    return false;
                }

                currentData = data;
                InitializeChannelMixes(data);
                return false;
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                lock (initLock)
                {
                    isDisposed = true;
                    currentData = null;
                }

                instanceHolder.Dispose();
            }
        }

        private void OnCompleted(MixManagerData data)
        {
            lock (data)
            {
                if (currentData == data)
                {
                    currentData = null;
                }
            }
        }

        /// <summary>
        /// Returns true, after clearing the in-flight marker, when this initializer or the data has
        /// been disposed, so callbacks stop before touching data.
        /// </summary>
        private bool StopFlow(MixManagerData data)
        {
            lock (initLock)
            {
                if (isDisposed || data?.IsDisposed == true)
                {
                    OnCompleted(data);
                    return true;
                }
            }

            return false;
        }
        
        private void InitializeChannelMixes(MixManagerData data)
        {
            Promise<IList<ChannelMix>, Error> promise = mixQuery.GetChannelMixes();
            promise.OnThen += (list) =>
            {
                if (StopFlow(data))
                {
                    return;
                }
                
                lock (data)
                {
                    data.ChannelMixes.Clear();
                    data.ChannelMixes.AddRange(list);
                }

                // An empty server list keeps the flow open and creates a default mix; currentData
                // stays set until that request completes.
                if (list.Count == 0)
                {
                    CreateMix(data);
                    return;
                }
                
                OnCompleted(data);
                
            };
            // On failure currentData is cleared so the next InitIfNeeded call can try again.
            promise.OnOtherwise += (error) => OnCompleted(data);
        }

        private void CreateMix(MixManagerData data)
        {
            // The default mix is created with the localized default name and no channels.
            Promise<ChannelMix, Error> promise = mixQuery.CreateChannelMix(Strings.DefaultChannelMixName, new List<string>());
            promise.OnThen += (mix) =>
            {
                if (StopFlow(data))
                {
                    return;
                }
                
                lock (data)
                {
                    ChannelMix channelMix = new ChannelMix
                    {
                        Mix = mix.Mix,
                        MixedChannels = mix.MixedChannels
                    };
                    
                    data.ChannelMixes.Add(channelMix);
                }
                OnCompleted(data);
            };
            promise.OnOtherwise += (error) => OnCompleted(data);
        }
    }
}
