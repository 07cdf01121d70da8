/*
 * Starts a grace period for a provider through the account manager and attaches handlers to the
 * promise it returns. On success it notifies the grace period validator, logs a completed
 * grace-period authorization, then runs the caller's success action. On failure it runs the
 * caller's error action if one was given, and otherwise logs the failure and shows the error as an
 * alert. The always handler only forwards to the caller's always action.
 */
using System;
using Communication.Galaxie.Model;
using Communication.Segment;
using Communication.Segment.SegmentLogs;
using Galaxie.Core.Account;
using Galaxie.Core.Data.Model;
using Stingray.UI.Utils;
using Provider = Galaxie.Core.Data.Model.Provider;


namespace Galaxie.Core.Service
{
    internal class GracePeriodHelper : IGracePeriodHelper
    {
        private readonly IAccountManager accountManager;
        private readonly IAlertMessage alertMessage;
        private readonly IGracePeriodValidator gracePeriodValidator;
        private readonly ISegmentLogger segmentLogger;

        public GracePeriodHelper(IAlertMessage alertMessage, IAccountManager accountManager, IGracePeriodValidator gracePeriodValidator, ISegmentLogger segmentLogger)
        {
            this.alertMessage = alertMessage ?? throw new ArgumentNullException(nameof(alertMessage));
            this.accountManager = accountManager ?? throw new ArgumentNullException(nameof(accountManager));
            this.gracePeriodValidator = gracePeriodValidator ?? throw new ArgumentNullException(nameof(gracePeriodValidator));
            this.segmentLogger = segmentLogger ?? throw new ArgumentNullException(nameof(segmentLogger));

        }
        /// <summary>
        /// provider.Id is read right away, so a null provider throws before any call is made. The
        /// same promise is returned with its handlers already attached.
        /// </summary>
        public IPromise StartGracePeriodHelper(Provider provider, Action successAction = default, Action<Error> errorAction = default, Action alwaysAction = default)
        {
            Promise<StingrayVoid, Error> promise = accountManager.StartGracePeriod(provider.Id);

            promise.OnThen += new Action<StingrayVoid>((StingrayVoid @void) =>
            {
                   gracePeriodValidator.GracePeriodStarted();
                   segmentLogger.Track(new LogOperatorAuthorizationCompleted(OperatorAuthorizationType.GracePeriod));

                   successAction?.Invoke();
            });

            // A non-null errorAction replaces the default handler instead of adding to it, so in
            // that case nothing is logged or shown.
            promise.OnOtherwise += errorAction ?? new Action<Error>((Error error) =>
            {
                    segmentLogger.Track(new LogOperatorAuthorizationFailed(OperatorAuthorizationType.GracePeriod, error.ErrorType.ToString(), error.Message, provider.Id));
                    alertMessage.Display(error);
            });

            promise.OnAlways += new Action(() =>
            {
                   alwaysAction?.Invoke();
            });

            return promise;
        }

    }
}
