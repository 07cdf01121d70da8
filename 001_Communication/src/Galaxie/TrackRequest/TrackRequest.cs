/*
 * Fetches track lineups for one channel over repeated calls. Initialize must run before GetTracks
 * or the properties are read. The first GetTracks sends a TuneStation request; once that succeeds,
 * later calls send GetNextTracks with the returned session token and track position. Each call
 * works on a copy of lastRequestParams, and the copy replaces the shared state only on success. A
 * new call cancels any still-pending task, so only the newest caller gets a result.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Communication.Exceptions;
using Communication.Galaxie.Model;
using Communication.Galaxie.Request.Implementation;
using Stingray.UI.Core.API.Utils.Time;

namespace Communication.Galaxie.TrackRequest
{
    internal class TrackRequest : ITrackRequest
    {
        private readonly IRequestManager requestManager;
        private readonly ISystemTimeProvider timeProvider;

        /// <summary>
        /// Holds the state of the last successful call. A failed or cancelled call leaves it
        /// unchanged, so the next GetTracks repeats from the same position.
        /// </summary>
        private RequestParams lastRequestParams;
        private IEnumerable<DataOption> nextOptions;
        /// <summary>
        /// Task of the latest GetTracks call, kept so a newer call or Dispose can cancel it.
        /// </summary>
        private TaskCompletionSource<TuneSession> taskCompletionSource;
        private IEnumerable<DataOption> tuneOptions;

        public TrackRequest(IRequestManager requestManager, ISystemTimeProvider timeProvider)
        {
            this.requestManager = requestManager ?? throw new ArgumentNullException(nameof(requestManager));
            this.timeProvider = timeProvider ?? throw new ArgumentNullException(nameof(timeProvider));
        }

        public AudioQuality AudioQuality => lastRequestParams.AudioQuality;

        public string ChannelId => lastRequestParams.ChannelId;

        private static Request.BaseRequest SetupGetNextRequest(RequestParams requestParams, IEnumerable<DataOption> dataOptions)
        {
            // Requests three upcoming tracks and one previous track. Time is never left at its
            // default here, because GetTracks fills RequestTime before building the request.
            return new GetNextTracks
            {
                Action = NextTrackAction.Next,
                NextItemNbr = 3,
                PreviousItemNbr = 1,
                Time = requestParams.RequestTime.GetValueOrDefault(),
                DataOptions = dataOptions,
                Position = requestParams.TrackPosition,
                TuneToken = requestParams.Session.Token
            };
        }

        private static Request.BaseRequest SetupTuneRequest(RequestParams requestParams, IEnumerable<DataOption> dataOptions)
        {
            return new TuneStation
            {
                ChannelId = requestParams.ChannelId,
                NextItemNbr = 3,
                PreviousItemNbr = 1,
                Time = requestParams.RequestTime.GetValueOrDefault(),
                DataOptions = dataOptions,
                AudioQuality = requestParams.AudioQuality
            };
        }

        #region IDisposable Support

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        public Task<TuneSession> GetTracks()
        {
            // Cancelling the older task makes its late answer be dropped in CompleteRequest, so a
            // stale response cannot overwrite lastRequestParams.
            taskCompletionSource?.TrySetCanceled();
            TaskCompletionSource<TuneSession> tcs = new TaskCompletionSource<TuneSession>();
            taskCompletionSource = tcs;

            // Clone is shallow: Session is the same object, but changes to this copy do not reach
            // lastRequestParams until CompleteRequest commits it.
            var requestParam = lastRequestParams.Clone();
            // RequestTime is null after each success, so every follow-up call is stamped with the
            // current time.
            if (!requestParam.RequestTime.HasValue)
            {
                requestParam.RequestTime = timeProvider.Now();
            }

            var request = GetRequest(requestParam);
            // A null ChannelId gives a null request, and the exception is thrown synchronously to
            // the caller instead of through the returned task.
            if (request == null)
            {
                throw new ArgumentException("No Request Param for TrackRequest:GetTracks");
            }

            var promise = requestManager.QueueRequest(request);
            // Answers to both TuneStation and GetNextTracks are cast to TuneStationAnswer.
            promise.OnThen += (model) => { CompleteRequest(tcs, ((TuneStationAnswer)model).TuneSession, requestParam); };
            promise.OnOtherwise += (error) =>
            {
                tcs.TrySetException(new GalaxieRequestException(error));
            };

            return tcs.Task;
        }

        public void Initialize(string channelId, AudioQuality audioQuality, IEnumerable<DataOption> tuneDataOptions, IEnumerable<DataOption> nextDataOptions)
        {
            tuneOptions = tuneDataOptions;
            nextOptions = nextDataOptions;
            lastRequestParams = new RequestParams(channelId, audioQuality);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                taskCompletionSource?.TrySetCanceled();
                taskCompletionSource = null;
            }
        }

        private Request.BaseRequest GetRequest(RequestParams requestParams)
        {
            if (requestParams?.ChannelId == null)
            {
                return null;
            }

            // With no session yet, the channel is tuned; with one, the next tracks are requested
            // using the session token and the stored position.
            return requestParams.Session == null ? SetupTuneRequest(requestParams, tuneOptions) : SetupGetNextRequest(requestParams, nextOptions);
        }

        private void CompleteRequest(TaskCompletionSource<TuneSession> tcs, TuneSession session, RequestParams requestParams)
        {
            if (tcs.Task.IsCanceled)
            {
                return;
            }

            string position = null;
            // Needs at least two next tracks. For example, with three entries the position is
            // taken from NextTracks[1]; with one entry or no lineup, the call fails with
            // TrackLineupEmpty.
            if (session.TrackLineup != null && session.TrackLineup.NextTracks.Count > 1)
            {
                position = session.TrackLineup.NextTracks[1].Position;
            }

            if (string.IsNullOrEmpty(position))
            {
                tcs.TrySetException(new GalaxieRequestException(new Error
                {
                    ErrorType = ErrorType.TrackLineupEmpty
                }));
                return;
            }

            // Clearing RequestTime and storing the session switch the next GetTracks to
            // GetNextTracks stamped with a fresh time.
            requestParams.TrackPosition = position;
            requestParams.RequestTime = null;
            requestParams.Session = session;

            // Commits the copy only here, after the lineup has been validated.
            lastRequestParams = requestParams;

            tcs.TrySetResult(session);
        }

        private class RequestParams
        {
            public RequestParams(string channelId, AudioQuality audioQuality)
            {
                ChannelId = channelId;
                AudioQuality = audioQuality;
            }

            public AudioQuality AudioQuality { get; }

            public string ChannelId { get; }

            public DateTime? RequestTime { get; set; }

            public TuneSession Session { get; set; }

            public string TrackPosition { get; set; }

            public RequestParams Clone()
            {
                return new RequestParams(ChannelId, AudioQuality)
                {
                    RequestTime = RequestTime,
                    TrackPosition = TrackPosition,
                    Session = Session
                };
            }
        }
    }
}
