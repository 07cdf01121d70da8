/*
 * Builds Polly retry policies and the wait functions they use. The batch policy turns a total time
 * budget into a retry count through ComputeNbOfRetry. The MobileAPI policy retries thrown
 * exceptions and status-0 responses. The logger policy retries everything except
 * SimpleHttpResponseExceptions other than 408.
 */
using Communication.Exceptions;
using MobileAPI.Client;
using Polly;
using RestSharp;
using System;
using System.Net;

namespace Communication.AppServer
{
    public class RetryFactory
    {
        public static readonly int DEFAULT_QUEUER_RETRY_TIME_MILLIS = (int)TimeSpan.FromSeconds(2).TotalMilliseconds;
        public static readonly TimeSpan DEFAULT_TIMEOUT_ON_BATCH_RETRY = TimeSpan.FromMinutes(10);
        public static readonly int MAX_QUEUER_RETRY_TIME_MILLIS = (int)TimeSpan.FromMinutes(2).TotalMilliseconds;

        /// <summary>
        /// Built once at type load with the default ten-minute budget and a retry callback that
        /// does nothing.
        /// </summary>
        public static AsyncPolicy DefaultBatchRetryPolicy = CreateBatchRetryPolicy(DEFAULT_TIMEOUT_ON_BATCH_RETRY,
            ComputeExponentialWaitWithMaxTime(DEFAULT_QUEUER_RETRY_TIME_MILLIS, MAX_QUEUER_RETRY_TIME_MILLIS));

        /// <summary>
        /// The wait is base × 2^attempt, capped at the maximum; Math.Min stops late attempts from
        /// growing without bound.
        /// </summary>
        public static Func<int, TimeSpan> ComputeExponentialWaitWithMaxTime(int baseTimeInMillis, int maxTimePerRetryInMillis)
        {
            return (retryAttempt) =>
            {
                return TimeSpan.FromMilliseconds(Math.Min(baseTimeInMillis * Math.Pow(2, retryAttempt), maxTimePerRetryInMillis));
            };
        }

        public static AsyncPolicy CreateBatchRetryPolicy(TimeSpan timeOutForBatchRetry, Func<int, TimeSpan> timeComputingFunction)
        {
            return CreateBatchRetryPolicy(timeOutForBatchRetry, timeComputingFunction, (_, __, ___, ____) =>
            {
            });
        }

        public static AsyncPolicy CreateBatchRetryPolicy(TimeSpan timeOutForBatchRetry, Func<int, TimeSpan> timeComputingFunction, Action<Exception, TimeSpan, int, Context> onRetryFunction)
        {
            int numberOfRetries = ComputeNbOfRetry(timeOutForBatchRetry, timeComputingFunction);
            var policy = Policy
                .Handle<Exception>()
                .WaitAndRetryAsync(numberOfRetries, timeComputingFunction, onRetryFunction);
            return policy;
        }

        /// <summary>
        /// Uncapped: a base of 100 gives 200, 400, 800 and 1600 ms for attempts 1 to 4.
        /// </summary>
        public static Func<int, TimeSpan> CreateExponentialRetryFunction(int baseTimeInMillis)
        {
            return (retryAttempt) =>
            {
                return TimeSpan.FromMilliseconds(baseTimeInMillis * Math.Pow(2, retryAttempt));
            };
        }

        public static AsyncPolicy<IRestResponse> CreateMobileApiRetryPolicy()
        {
            var noConnectionPolicy = Policy<IRestResponse>
                .Handle<Exception>()
                .OrResult((IRestResponse result) => result.StatusCode == 0);
            var retryPolicy = noConnectionPolicy
                .WaitAndRetryAsync(4, CreateExponentialRetryFunction(100));
            return retryPolicy;
        }

        public static AsyncPolicy CreatePhoenixLoggerRetryPolicy()
        {
            // A SimpleHttpResponseException is retried only when its status is 408 Request
            // Timeout; every other exception is retried, three times, at 400, 800 and 1600 ms.
            var retryPolicy = Policy
                .Handle<Exception>(exception => !(exception is SimpleHttpResponseException))
                .Or<SimpleHttpResponseException>(exception => exception.StatusCode == HttpStatusCode.RequestTimeout)
                .WaitAndRetryAsync(3, CreateExponentialRetryFunction(200));
            return retryPolicy;
        }

        /// <summary>
        /// Adds up waits until their sum reaches maxTime and returns that count plus one. With the
        /// defaults the waits are 4, 8, 16, 32 and 64 s, then 120 s each; nine of them sum to 604 s
        /// ≥ 600, so the result is 10. A zero maxTime returns 1.
        /// </summary>
        private static int ComputeNbOfRetry(TimeSpan maxTime, Func<int, TimeSpan> timeComputerPerAttempt)
        {
            var totalTimeSpentRetrying = TimeSpan.Zero;
            var nbOfRetry = 1;

            // we count the number of retries needed to not overflow the timeout
            while (totalTimeSpentRetrying < maxTime)
            {
                totalTimeSpentRetrying = totalTimeSpentRetrying.Add(timeComputerPerAttempt(nbOfRetry));
                nbOfRetry += 1;
            }

            return nbOfRetry;
        }
    }
}
