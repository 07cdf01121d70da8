/*
 * Fetches and caches the channels the smart tuner suggests for a seed channel, turning the query's
 * callbacks into a Task. Changing SeedChannelId drops the cached list. Each GetSmartTunerChannels
 * call cancels the previous call's task, then answers with an empty list for an empty seed, with
 * the cache, or through a new query whose parsed result is cached.
 */
using System;
using System.Collections.Immutable;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Communication.Exceptions;
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Communication.Galaxie.Request.Parameters;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Data.ModelParser;
using Stingray.UI.Logging;
using Stingray.UI.Utils;
using Channel = Galaxie.Core.Data.Model.Channel;

namespace Galaxie.Core.Service
{
    public class SmartTunerChannelsFetcher : ISmartTunerChannelsFetcher
    {
        private readonly IRequestDefaultValues defaultValues;
        private readonly IModelParserFactory modelParserFactory;
        private readonly IQueries queries;

        /// <summary>
        /// Completion source of the latest call, kept so that the next call can cancel it.
        /// </summary>
        private TaskCompletionSource<ImmutableList<Channel>> fetchSmartTunerChannelsTaskHolder;

        private string seedChannelId;

        private ImmutableList<Channel> smartTunerChannels;

        public SmartTunerChannelsFetcher(IQueries queries, IRequestDefaultValues defaultValues,
                                         IModelParserFactory modelParserFactory)
        {
            this.queries = queries ?? throw new ArgumentNullException(nameof(queries));
            this.defaultValues = defaultValues ?? throw new ArgumentNullException(nameof(defaultValues));
            this.modelParserFactory = modelParserFactory ?? throw new ArgumentNullException(nameof(modelParserFactory));
        }

        public string SeedChannelId
        {
            get => seedChannelId;
            set
            {
                if (!Equals(seedChannelId, value))
                {
                    seedChannelId = value;
                    // The cached channels belong to the old seed, so they are dropped and the next
                    // fetch queries again.
                    smartTunerChannels = null;
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Synchronized locks on the instance, so concurrent calls replace the pending task one at
        /// a time.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public Task<ImmutableList<Channel>> GetSmartTunerChannels()
        {
            // TrySetCanceled does nothing if the previous task has already finished, so only a
            // still-pending caller sees cancellation.
            fetchSmartTunerChannelsTaskHolder?.TrySetCanceled();
            var taskHolder = new TaskCompletionSource<ImmutableList<Channel>>();

            // An empty or null seed resolves at once to an empty list without any query.
            if (string.IsNullOrEmpty(SeedChannelId))
                taskHolder.TrySetResult(ImmutableList.ToImmutableList(new Channel[] { }));
            else if (smartTunerChannels != null)
                taskHolder.TrySetResult(smartTunerChannels);
            else
            {
                var promise = queries.GetSmartTunerChannels(SeedChannelId, defaultValues.TuneStationDataOption);
                promise.OnThen += collection =>
                {
                    // A superseded request finds its task already cancelled here, so its result is
                    // neither parsed nor cached.
                    if (!taskHolder.Task.IsCompleted)
                    {
                        var channelList = new System.Collections.Generic.List<Channel>(
                                                                                       collection.Channels.Count);

                        var channelParser = modelParserFactory.GetParser<ModelParserChannel>();
                        channelList.AddRange(collection.Channels.Select(channel => channelParser.Parse(channel)));

                        smartTunerChannels = channelList.ToImmutableList();

                        taskHolder.TrySetResult(smartTunerChannels);
                    }
                };
                promise.OnOtherwise += (Error error) =>
                {
                    if (!taskHolder.Task.IsCompleted)
                    {
                        Logs.Error("GetSmartTunerChannels Error: " + error.Message, "galaxie_core");
                        smartTunerChannels = null;
                        // The query error is wrapped in a GalaxieRequestException for callers
                        // awaiting the task.
                        taskHolder.TrySetException(new GalaxieRequestException(error));
                    }
                };
            }

            fetchSmartTunerChannelsTaskHolder = taskHolder;
            return fetchSmartTunerChannelsTaskHolder.Task;
        }

        protected virtual void Dispose(bool disposing)
        {
            // Clears the seed and the cache whatever the value of disposing.
            seedChannelId = null;
            smartTunerChannels = null;
        }
    }
}
