/*
 * Keeps a buffer of upcoming tracks for one channel and hands them out on demand. Fetch records
 * how many playable tracks the caller wants, sends what is already buffered through
 * OnTrackReceived, and starts a request only when more tracks are still needed. Each finished
 * request is checked, stripped of duplicate positions, trimmed to the tracks after the last one
 * already buffered, expanded with ad tracks and added to the buffer, and then the same
 * send-then-request step runs again. A failure is either reported through OnTrackFetchError or
 * handed to the retry callback. Changing the channel, logging off or disposing clears the buffer,
 * the request object and any pending retry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Communication.Exceptions;
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Communication.Galaxie.Request.Parameters;
using Communication.Galaxie.TrackRequest;
using Galaxie.Core.Ads;
using Galaxie.Core.Data.ModelParser;
using Galaxie.Core.Service;
using Communication.ErrorLogger;
using Communication.ErrorLogger.ErrorLogs;
using Galaxie.Core.ServerLogs.ErrorLogger;
using Stingray.UI.Logging;
using Stingray.UI.Network;
using Stingray.UI.Utils;

namespace Galaxie.Core.TrackFetcher
{
    /// <summary>
    /// No locking is used around the buffer, the counters or waitingTask.
    /// </summary>
    public class ChannelTrackFetcher : ITrackFetcher
    {
        /// <summary>
        /// Handlers start as an empty delegate, so the events can be raised without a null check;
        /// Dispose puts them back to that state.
        /// </summary>
        public event EventHandler<IList<Data.Model.TunableTrack>> OnTrackReceived = delegate { };
        public event EventHandler<Error> OnTrackFetchError = delegate { };

        public Data.Model.Channel Channel
        {
            get => channel;
            set
            {
                // Assigning the same channel again keeps the buffer and the current request; only
                // a different value resets them.
                if (channel != value)
                {
                    channel = value;
                    Reset();
                }
            }
        }

        /// <summary>
        /// Counts the playable tracks still owed to the caller; ad tracks sent along with them do
        /// not lower it.
        /// </summary>
        public int PendingFetchCount { get; private set; }

        private readonly IAdTrackFactory adTrackFactory;
        private readonly IAudioQualityManager audioQualityManager;
        private readonly IRequestDefaultValues defaultValues;
        private readonly ILogin login;
        private readonly IPhoenixLogger phoenixLogger;
        private readonly NetworkRetryCallback retryCallback;
        private readonly ITrackRequestFactory trackRequestFactory;
        private readonly ModelParserTunableTrack tunableTrackParser;
        /// <summary>
        /// Each injected dependency passes through this holder, and Dispose releases the holder
        /// after everything else.
        /// </summary>
        private readonly InstanceHolder instanceHolder = new InstanceHolder();

        private Data.Model.Channel channel;
        /// <summary>
        /// Created on the first Fetch for the current channel and rebuilt after most failures; null
        /// after Reset.
        /// </summary>
        private ITrackRequest fetcher;
        /// <summary>
        /// The last track added to the buffer, used to skip tracks that a new lineup repeats. It is
        /// always a parsed track and never an ad, because ads are inserted before their track.
        /// </summary>
        private Data.Model.TunableTrack latestTrack;
        private readonly List<Data.Model.TunableTrack> trackList = new List<Data.Model.TunableTrack>();
        /// <summary>
        /// The most recent lineup request; no new request starts while it is unfinished.
        /// </summary>
        private Task<TuneSession> waitingTask;

        public ChannelTrackFetcher(ILogin login, ITrackRequestFactory trackRequestFactory, IRequestDefaultValues defaultValues, IModelParserFactory modelParserFactory,
                                   NetworkRetryCallback retryCallback, IPhoenixLogger phoenixLogger, IAdTrackFactory adTrackFactory, IAudioQualityManager audioQualityManager)
        {
            this.login = instanceHolder.Hold(login);
            this.trackRequestFactory = instanceHolder.Hold(trackRequestFactory);
            this.defaultValues = instanceHolder.Hold(defaultValues);
            this.retryCallback = instanceHolder.Hold(retryCallback);
            this.phoenixLogger = instanceHolder.Hold(phoenixLogger);
            this.adTrackFactory = instanceHolder.Hold(adTrackFactory);
            this.audioQualityManager = instanceHolder.Hold(audioQualityManager);
            // Only the parser is kept, not the factory that supplied it.
            tunableTrackParser = modelParserFactory.GetParser<ModelParserTunableTrack>();

            // Log-off clears the channel, and through the setter that resets all fetch state.
            login.OnSessionLogOff += OnSessionLogOffHandler;
        }

        public void Dispose()
        {
            login.OnSessionLogOff -= OnSessionLogOffHandler;

            // The handlers are replaced before Reset, so no current subscriber is notified after
            // disposal.
            OnTrackReceived = delegate { };
            OnTrackFetchError = delegate { };

            // Reset cancels the retry before the retry callback itself is disposed.
            Reset();
            retryCallback.Dispose();
            instanceHolder.Dispose();

            GC.SuppressFinalize(this);
        }

        public void Fetch(int nbTrack)
        {
            // The requested count replaces any earlier count instead of adding to it.
            PendingFetchCount = nbTrack;
            if (fetcher == null)
            {
                // Channel must be set here, since the request is built from its Id.
                fetcher = CreateTrackRequest();
            }

            // Buffered tracks go out first, so a request is only made for what the buffer could
            // not cover.
            SendTrack();

            InitFetchIfNeeded();
        }

        private void AnalyzeTrackLineupForError(TrackLineup lineup)
        {
            // A short lineup is only logged; it is still processed afterwards.
            if (lineup.NextTracks == null || lineup.NextTracks.Count < 3)
            {
                var logInfo = new LogTrackFetcherErrorInfo()
                {
                    ChannelID = channel.Id,
                    TrackLineup = lineup,
                    LogTrackFetcherErrorType = LogTrackFetcherErrorType.ReceivedItemCountMismatch
                };

                phoenixLogger.Log(logInfo);
            }
        }

        private IList<Data.Model.TunableTrack> ConvertMessageIdToAds(TunableTrack tunableTrack, string token)
        {
            // One ad track per message, in message order, each stamped with the lineup's session
            // token.
            var tracks = new List<Data.Model.TunableTrack>(tunableTrack.Messages.Count);

            foreach (var message in tunableTrack.Messages)
            {
                var adTrack = adTrackFactory.GetAdTrack(message);
                adTrack.TunedToken = token;
                tracks.Add(adTrack);
            }

            return tracks;
        }
        
        private ITrackRequest CreateTrackRequest()
        {
            // Audio quality is read when the request is created, so a rebuilt request picks up a
            // quality changed since the previous one.
            return trackRequestFactory.CreateTrackRequest(channel.Id, audioQualityManager.CurrentAudioQuality, defaultValues.TuneStationDataOption,
                                                          defaultValues.GetNextTrackDataOption);
        }

        private void DestroyFetcher()
        {
            fetcher?.Dispose();
            fetcher = null;
        }

        private void InitFetchIfNeeded()
        {
            // A request starts only when tracks are still owed, none is in flight and no retry is
            // waiting, so at most one request runs at a time.
            if (PendingFetchCount > 0 && (waitingTask == null || waitingTask.IsCompleted) && !retryCallback.IsActive)
            {
                WaitForTracks(fetcher.GetTracks());
            }
        }

        private void OnSessionLogOffHandler()
        {
            // This goes through the setter, so Reset runs only if a channel was set.
            Channel = null;
        }

        private void Reset()
        {
            // The retry is cancelled first so that a scheduled Retry cannot call into the request
            // object destroyed on the next line.
            retryCallback.CancelRetry();
            DestroyFetcher();

            // With latestTrack cleared, the next lineup is taken whole, without trimming.
            PendingFetchCount = 0;
            trackList.Clear();
            latestTrack = null;
        }

        private void ResetFetcherForRetry()
        {
            DestroyFetcher();

            fetcher = CreateTrackRequest();
        }

        private void Retry()
        {
            // Uses whatever request object exists when the retry fires, which ResetFetcherForRetry
            // may have rebuilt.
            WaitForTracks(fetcher.GetTracks());
        }

        private void SendTrack()
        {
            // This is only a capacity hint; the loop can send more than this because ads are not
            // counted.
            int nbTrackToSend = Math.Min(PendingFetchCount, trackList.Count);
            if (nbTrackToSend > 0)
            {
                var listToSend = new List<Data.Model.TunableTrack>(nbTrackToSend);

                // Example: with 2 owed and a buffer of [ad, ad, t1, t2, t3], the loop sends ad,
                // ad, t1, t2, leaves t3, and PendingFetchCount ends at 0. An ad that follows the
                // last owed track stays buffered for the next call.
                while (PendingFetchCount > 0 && trackList.Count > 0)
                {
                    var track = trackList[0];
                    trackList.RemoveAt(0);

                    listToSend.Add(track);
                    if (!track.IsAds)
                    {
                        PendingFetchCount--;
                    }
                }
                OnTrackReceived(this, listToSend);
            }
        }

        private IList<Data.Model.TunableTrack> TransformToCoreTunable(IList<TunableTrack> list, string token)
        {
            var transformedTracks = new List<Data.Model.TunableTrack>(list.Count);

            foreach (var tunableTrack in list)
            {
                var coreTunable = tunableTrackParser.Parse(tunableTrack);
                coreTunable.TunedToken = token;

                // Ads are added only for a track that starts at zero offset and has messages, and
                // they go directly before that track.
                if (tunableTrack.Offset == TimeSpan.Zero && tunableTrack.Messages.Count > 0)
                {
                    transformedTracks.AddRange(ConvertMessageIdToAds(tunableTrack, token));
                }

                transformedTracks.Add(coreTunable);
            }

            return transformedTracks;
        }

        private IList<TunableTrack> TrimNewTrack(List<TunableTrack> list, Data.Model.TunableTrack lastUseTrack)
        {
            // Duplicates are removed before the search, so each position appears only once.
            list = ValidateTrackList(list);

            if (lastUseTrack == null)
            {
                return list;
            }

            // Example: lineup positions [3, 4, 5, 6] with the last buffered track at 4 give [5,
            // 6]. If position 4 is absent, the whole lineup is kept.
            var index = list.FindIndex(track => track.Position == lastUseTrack.Position);
            if (index >= 0)
            {
                list.RemoveRange(0, index + 1);
            }
            return list;
        }

        private void UpdateTrackList(TrackLineup lineup, string token)
        {
            var newTrackList = TrimNewTrack(lineup.NextTracks.ToList(), latestTrack);
            var coreTracklist = TransformToCoreTunable(newTrackList, token);
            trackList.AddRange(coreTracklist);
            // If trimming leaves nothing, Last throws, and the general catch in WaitForTracks
            // schedules a retry.
            latestTrack = coreTracklist.Last();
        }

        private List<TunableTrack> ValidateTrackList(List<TunableTrack> list)
        {
            // GroupBy keeps groups in order of first appearance, so positions [4, 5, 5, 6] become
            // [4, 5, 6], keeping the first entry at 5. The log gets the list with its duplicates.
            var duplicateTrackPosition = list.GroupBy(x => x.Position).Where(g => g.Count() > 1).ToList();
            if (duplicateTrackPosition.Count > 0)
            {
                var logInfo = new LogTrackFetcherErrorInfo()
                {
                    ChannelID = channel.Id,
                    LogTrackFetcherErrorType = LogTrackFetcherErrorType.DuplicateTrackPosition,
                    TrackList = list
                };

                phoenixLogger.Log(logInfo);
                return list.GroupBy(x => x.Position).Select(y => y.First()).ToList();
            }

            return list;
        }

        /// <summary>
        /// As async void, this method lets no exception reach its caller. The try block ends before
        /// the final send, so it only handles failures of the request and of the buffer update.
        /// </summary>
        private async void WaitForTracks(Task<TuneSession> task)
        {
            try
            {
                // The task is stored before the await, so InitFetchIfNeeded sees a request in
                // flight.
                waitingTask = task;

                var trackLineup = await task;
                AnalyzeTrackLineupForError(trackLineup.TrackLineup);
                UpdateTrackList(trackLineup.TrackLineup, trackLineup.Token);
            }
            catch (OperationCanceledException)
            {
                // Cancellation ends quietly, with no event and no retry.
                return;
            }
            catch (GalaxieRequestException e)
            {
                switch (e.Error.ErrorType)
                {
                    case ErrorType.InvalidChannel:
                    case ErrorType.ChannelAccessForbidden:
                    case ErrorType.SessionTierNotAllowed:
                    case ErrorType.PlayBlockedByRestrictions:
                    case ErrorType.TuneBlockByCountryCode:
                    case ErrorType.TuneBlockByProviderId:
                    // A mix or channel without enough to play is refused again on every retry.
                    case ErrorType.ChannelMixNotEnoughContent:
                    case ErrorType.ChannelMixNoProgram:
                    case ErrorType.ChannelNotEnoughContentToPlay:
                    {
                        OnTrackFetchError?.Invoke(this, e.Error);
                        return;
                    }
                }

                // For these three errors the existing request object is kept for the retry; every
                // other error that is not a refusal gets a fresh one.
                switch (e.Error.ErrorType)
                {
                    case ErrorType.InternetUnavailable:
                    case ErrorType.SessionNotFound:
                    case ErrorType.UserNotFound:
                        break;
                    default:
                        ResetFetcherForRetry();
                        break;
                }
                
                // The callback later calls Retry, which runs WaitForTracks again;
                // InitFetchIfNeeded starts nothing while the retry is active.
                retryCallback.StartRetry(Retry);
                return;
            }
            catch (Exception e)
            {
                // Any other failure is logged and retried with a fresh request object.
                Logs.Error($"ChannelTrackFetcher WaitForTracks: {e.Message}", "galaxie_communication");
                ResetFetcherForRetry();
                retryCallback.StartRetry(Retry);
                return;
            }

            // Reached only after a successful update. Requests keep repeating until the owed count
            // is met.
            SendTrack();

            InitFetchIfNeeded();
        }
    }
}
