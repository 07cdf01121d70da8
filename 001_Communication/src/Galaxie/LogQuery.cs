/*
 * Sends navigation and play-event logs through the request manager and tracks the current session
 * token from the login's events. Navigation logs carry the token when one is known. Otherwise they
 * go as a session-less request filled from server configuration and the current client time. The
 * token is replaced on every session refresh and cleared on log-off. The subscriptions are removed
 * on Dispose.
 */
using System;
using System.Collections.Generic;
using Communication.Galaxie.Model;
using Communication.Galaxie.Request;
using Communication.Galaxie.Request.Implementation;
using Communication.Galaxie.Request.Parameters;
using Stingray.UI.Utils;
using Stingray.UI.Core.API.Utils.Time;

namespace Communication.Galaxie
{
    internal class LogQuery : ILogQuery
    {
        private readonly ILogin login;
        private readonly IRequestManager requestManager;
        private readonly IServerConfig serverConfig;
        private readonly ISystemTimeProvider timeProvider;

        /// <summary>
        /// Null until the first refresh event arrives, and again after log-off. Only the two event
        /// handlers below write it.
        /// </summary>
        private string sessionToken;

        public LogQuery(ILogin login, IRequestManager requestManager, ISystemTimeProvider timeProvider,
            IServerConfig serverConfig)
        {
            this.login = login ?? throw new ArgumentNullException(nameof(login));
            this.requestManager = requestManager ?? throw new ArgumentNullException(nameof(requestManager));
            this.timeProvider = timeProvider ?? throw new ArgumentNullException(nameof(timeProvider));
            this.serverConfig = serverConfig ?? throw new ArgumentNullException(nameof(serverConfig));

            // Because subscribing happens here, a refresh that occurred before construction is not
            // seen. The token stays null until the next refresh.
            login.OnSessionRefreshed += SessionRefreshed;
            login.OnSessionLogOff += OnSessionLogOff;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public Promise<StingrayVoid, Error> LogNavigationEvent(IEnumerable<LogItem> logItems)
        {
            // The form is chosen on each call, so logs sent before the first refresh, or after
            // log-off, use the session-less request.
            var request = string.IsNullOrEmpty(sessionToken)
                ? MakeLogRequestWithoutSession(logItems)
                : MakeLogRequestWithSession(logItems);

            var promise = new Promise<StingrayVoid, Error>();

            var promiseDataModel = requestManager.QueueRequest(request);

            // Only completion matters here. The returned model is ignored, and the promise is
            // fulfilled with null.
            promiseDataModel.OnThen += d => { promise.Fulfill(null); };

            promiseDataModel.OnOtherwise += promise.Fail;

            return promise;
        }

        /// <summary>
        ///     Fire-and-forget logging of stats relating to streaming content.
        /// </summary>
        /// <param name="playLogEvents">List of play events to log</param>
        public Promise<StingrayVoid, Error> LogPlayEvents(IEnumerable<IPlayLogEvent> playLogEvents)
        {
            var promise = new Promise<StingrayVoid, Error>();

            var request = new LogPlayEvents
            {
                PlayLogEvents = playLogEvents
            };

            var promiseDataModel = requestManager.QueueRequest(request);

            promiseDataModel.OnThen += model => { promise.Fulfill(null); };

            promiseDataModel.OnOtherwise += promise.Fail;

            return promise;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
                if (login != null)
                {
                    login.OnSessionRefreshed -= SessionRefreshed;
                    login.OnSessionLogOff -= OnSessionLogOff;
                }
        }

        private BaseRequest MakeLogRequestWithoutSession(IEnumerable<LogItem> logItems)
        {
            // Without a token, the request carries identifying details instead: device, language,
            // platform, product name, client app and the current client time.
            var request = new LogNavigationEventWithoutSession
            {
                DeviceId = serverConfig.DeviceId,
                Language = serverConfig.Language,
                Platform = serverConfig.Platform,
                Product = new Product
                {
                    Name = serverConfig.Product
                },
                ClientApp = serverConfig.ClientApp,
                ClientTime = timeProvider.Now()
            };
            // Items are copied one by one into the request's own list, so the caller's sequence is
            // enumerated once, when the request is built.
            foreach (var logItem in logItems) request.LogItems.Add(logItem);
            return request;
        }

        private BaseRequest MakeLogRequestWithSession(IEnumerable<LogItem> logItems)
        {
            var request = new LogNavigationEvent
            {
                Token = sessionToken
            };
            foreach (var logItem in logItems) request.LogItems.Add(logItem);
            return request;
        }

        private void OnSessionLogOff()
        {
            sessionToken = null;
        }

        private void SessionRefreshed(Session newSession)
        {
            sessionToken = newSession.Token;
        }
    }
}
