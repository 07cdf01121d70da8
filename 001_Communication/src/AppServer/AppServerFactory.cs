/*
 * Configures the generated MobileAPI client and hands out its API accessors. The constructor
 * builds one Configuration (base URL chosen by GetServerUrl, timeout, date format, API key and app
 * headers) and also sets the client's static retry policy and global configuration. GetApi returns
 * one cached accessor per concrete type. It creates the accessor through a registered builder or
 * the type's parameterless constructor, then gives it the shared Configuration and
 * DefaultExceptionFactory. The only registered builder, for BatchLogDataLakeApi, attaches a queued
 * sender whose retries back off exponentially and log their first failure through IPhoenixLogger.
 */
using Communication.ErrorLogger;
using Communication.ErrorLogger.ErrorLogs;
using Communication.Exceptions;
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Communication.Galaxie.Request.Parameters;
using MobileAPI.Additions;
using MobileAPI.Api;
using MobileAPI.Client;
using MobileAPI.Model;
using Stingray.UI.Network;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading.Tasks;

namespace Communication.AppServer
{
    public class AppServerFactory : IAppServerFactory
    {
        /// <summary>
        /// Used both as the Configuration's DateTimeFormat and for the timestamp text of each batch
        /// log; zzz appends a signed hours:minutes offset.
        /// </summary>
        public const string DATE_FORMAT = "yyyy-MM-dd HH:mm:ss zzz";

        private readonly IAppServerHeaders appServerHeaders;
        private readonly Configuration config;
        private readonly IConnectivityService connectivityService;
        private readonly IGetSession getSession;
        private readonly IPhoenixLogger phoenixLogger;

        /// <summary>
        /// Holds one accessor per concrete TApi type, so GetApi&lt;IA, Foo&gt; and GetApi&lt;IB,
        /// Foo&gt; return the same object; this dictionary is also the lock for both maps.
        /// </summary>
        private readonly Dictionary<Type, IApiAccessor> singletonDict = new Dictionary<Type, IApiAccessor>();
        /// <summary>
        /// Custom builders keyed by concrete type; GetApi falls back to new TApi() for any type not
        /// registered here.
        /// </summary>
        private readonly Dictionary<Type, Func<IApiAccessor>> singletonInitializerDict = new Dictionary<Type, Func<IApiAccessor>>();

        public AppServerFactory(IServerConfig serverConfig, IAppServerHeaders appServerHeaders, IGetSession getSession,
            IPhoenixLogger phoenixLogger, IConnectivityService connectivityService)
        {
            this.getSession = getSession ?? throw new ArgumentNullException(nameof(getSession));
            this.appServerHeaders = appServerHeaders ?? throw new ArgumentNullException(nameof(appServerHeaders));
            this.phoenixLogger = phoenixLogger ?? throw new ArgumentNullException(nameof(phoenixLogger));
            this.connectivityService = connectivityService ?? throw new ArgumentNullException(nameof(connectivityService));

            config = new Configuration
            {
                BasePath = GetServerUrl(serverConfig),
                Timeout = 20000,
                DateTimeFormat = DATE_FORMAT
            };
            config.AddApiKey("MUSIC-API-KEY", "YOUR_API_KEY");

            config.DefaultHeaders.Add("app-client", serverConfig.ClientApp);
            config.DefaultHeaders.Add("app-version", serverConfig.ClientVersion);
            config.DefaultHeaders.Add("app-os", serverConfig.OsType);
            config.DefaultHeaders.Add("app-osVersion", serverConfig.OsVersion);

            // Both are statics of the MobileAPI client, so each new factory replaces them for
            // every client in the process; the global Configuration gets only BasePath, not the
            // headers, timeout or date format set above.
            MobileAPI.Client.RetryConfiguration.AsyncRetryPolicy = RetryFactory.CreateMobileApiRetryPolicy();
            MobileAPI.Client.GlobalConfiguration.Instance = new Configuration()
            {
                BasePath = config.BasePath
            };

            InitSingletonInitializerDict();
        }

        public TApiInterface GetApi<TApiInterface, TApi>() where TApiInterface : IApiAccessor where TApi : TApiInterface, new()
        {
            var apiType = typeof(TApi);
            // Lookup, construction and caching run under one lock so concurrent callers cannot
            // build two accessors for the same type.
            lock (this.singletonDict)
            {
                IApiAccessor apiAccessor;
                if (this.singletonDict.TryGetValue(apiType, out apiAccessor))
                    return (TApiInterface)apiAccessor;

                var constructor = this.singletonInitializerDict.TryGetValue(apiType, out Func<IApiAccessor> func)
                    ? func
                    : () => new TApi();

                apiAccessor = constructor();
                // Every accessor shares this single Configuration object, so its base path,
                // timeout and default headers apply to all of them.
                apiAccessor.Configuration = config;

                this.singletonDict[apiType] = apiAccessor;

                var result = (TApiInterface)apiAccessor;
                apiAccessor.ExceptionFactory = DefaultExceptionFactory;
                return result;
            }
        }

        /// <summary>
        /// Turns a response into the exception the client throws, or null to accept it. Status 0
        /// with a WebException returns that exception unchanged; status 0 without one falls through
        /// to the range check and becomes an ApiException with code 0. For example, 404 gives an
        /// ApiException whose message is "Error calling " plus the method name and raw body,
        /// carrying the response's correlation id.
        /// </summary>
        private readonly static ExceptionFactory DefaultExceptionFactory = (methodName, response) =>
        {
            var status = (int)response.StatusCode;

            // status 0 means the client's connection cant reach the server
            if (status == 0)
            {
                if (response.Exception is WebException exception)
                    return exception;
            }

            // status codes outside the 2xx range are considered exceptions
            if (status >= 300 || status < 200)
            {
                return new ApiException
                (
                    status,
                    "Error calling " + methodName + ": " + response.RawContent,
                    response.RawContent,
                    response.Headers
                )
                {
                    CorrelationId = response.CorrelationId
                };
            }

            return null;
        };

        private BatchLogDataLakeApi CreateBatchLogDataLakeApi()
        {
            // Session info and connection type are given as delegates, so they are read when the
            // API invokes them rather than once here.
            var api = new BatchLogDataLakeApi()
            {
                GetSessionInfo = () => getSession.SessionInfo,
                GetConnectionType = () =>
                {
                    // Any connection type other than WiFi and 3G is reported as 4G.
                    var connectionType = ConnectionType._4G;

                    if (connectivityService.CurrentConnectionType == NetworkConnectionType.WiFi)
                        connectionType = ConnectionType.WiFi;
                    else if (connectivityService.CurrentConnectionType == NetworkConnectionType._3G)
                        connectionType = ConnectionType._3G;

                    return connectionType;
                }
            };

            // The wait before retry n is 2000 × 2^n ms, capped at 120000: 4 s, 8 s, 16 s, 32 s, 64
            // s, then 120 s each.
            var computer = RetryFactory.ComputeExponentialWaitWithMaxTime(
                RetryFactory.DEFAULT_QUEUER_RETRY_TIME_MILLIS, RetryFactory.MAX_QUEUER_RETRY_TIME_MILLIS);

            api.CallQueuer = new CallQueuer<EventData>
            {
                CallFrequencyMillis = 15000,
                MaxDataToSend = 100,
                Call = (dataList) =>
                {
                    // Stamped at send time with the invariant culture, so the text does not vary
                    // with the device's locale.
                    var dateTime = DateTime.UtcNow.ToString(DATE_FORMAT, CultureInfo.InvariantCulture);
                    var logData = new BatchLogData(appServerHeaders.HeaderInfo, dateTime, dataList);

                    var task = api.ApiBatchLogDataLakePostWithHttpInfoAsync(logData);
                    task.ConfigureAwait(false);
                    return task;
                },
                RetryPolicy = RetryFactory.CreateBatchRetryPolicy(RetryFactory.DEFAULT_TIMEOUT_ON_BATCH_RETRY, computer,
                    (exception, _, retryCount, __) =>
                    {
                        // Only the first retry of a batch is logged, so an outage spanning many
                        // retries yields one log entry per batch instead of one per attempt.
                        if (retryCount == 1)
                        {
                            Error error;

                            // The exception's type picks the ErrorHelper overload that builds the
                            // Error; anything that is neither a WebException nor an ApiException
                            // goes through the generic one.
                            switch (exception)
                            {
                                case WebException webException:
                                    error = ErrorHelper.FromWebException(webException, nameof(ApplicationConfigApi));
                                    break;
                                case ApiException apiException:
                                    error = ErrorHelper.FromApiException(apiException, nameof(ApplicationConfigApi));
                                    break;
                                default:
                                    error = ErrorHelper.FromException(exception, nameof(ApplicationConfigApi));
                                    break;
                            }

                            phoenixLogger.Log(new LogBatchErrorInfo(error.LogErrorInfo));
                        }
                    })
            };

            return api;
        }

        /// <summary>
        /// The scheme follows Communicator.HttpsEnabled. A non-empty custom base is used as is when
        /// enabled; otherwise the environment is inferred from ApiBase.
        /// </summary>
        private string GetServerUrl(IServerConfig serverConfig)
        {
            var baseApi = Communicator.HttpsEnabled ? "https://" : "http://";

            // Get url already formed by owner
            if (serverConfig.CustomMMAEnabled && serverConfig.ApiMMABase != "")
                return baseApi + serverConfig.ApiMMABase;

            var urlMMA = serverConfig.ApiBase;
            var suffix = "prod";

            // Checks are case-sensitive and ordered, so an ApiBase containing both "test" and
            // "dev" maps to test, while one with none of the three, or with "Test", maps to prod.
            if (urlMMA.Contains("test"))
                suffix = "test";
            else if (urlMMA.Contains("dev"))
                suffix = "dev";
            else if (urlMMA.Contains("stage"))
                suffix = "stage";

            return baseApi + "music-mobile-api-" + suffix + ".musicservice.example";
        }

        private void InitSingletonInitializerDict()
        {
            lock (this.singletonDict)
            {
                this.singletonInitializerDict.Add(typeof(BatchLogDataLakeApi), CreateBatchLogDataLakeApi);
            }
        }
    }
}
