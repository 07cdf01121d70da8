/*
 * Stamps each log entry with the server config, the current network status and the session info,
 * then queues it. Queued batches are serialized to JSON and posted through an injected
 * implementor. The constructor picks the production or staging endpoint, passes it to the
 * implementor with an API key header, and builds a queue set to a DELAY call frequency and
 * MAX_LOGS entries per send. Serialization drops nulls, writes enums as names and omits any
 * property whose JSON name is on a sensitive list. The dependencies are held in an InstanceHolder,
 * which Dispose releases.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Reflection;
using System.Threading.Tasks;
using Communication.AppServer;
using Communication.ErrorLogger.ErrorLogs;
using Communication.Galaxie;
using Communication.Galaxie.Request.Parameters;
using MobileAPI.Additions;
using MobileAPI.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;
using Polly;
using Stingray.UI.Logging;
using Stingray.UI.Network;
using Stingray.UI.Utils;
using Stingray.UI.Threading;

namespace Communication.ErrorLogger
{
    public class PhoenixLogger : IPhoenixLogger, IDisposable
    {
        /// <summary>
        /// For each property it creates, it checks the JSON name against SENSITIVE_LIST; a match
        /// gets a ShouldSerialize that always returns false, so that property is left out while all
        /// the others serialize normally.
        /// </summary>
        private class ShouldSerializeContractResolver : DefaultContractResolver
        {
            /// <summary>
            /// A single shared instance, used by DEFAULT_JSON_SETTINGS.
            /// </summary>
            public static readonly PhoenixLogger.ShouldSerializeContractResolver INSTANCE = new PhoenixLogger.ShouldSerializeContractResolver();
            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                JsonProperty jsonProperty = base.CreateProperty(member, memberSerialization);
                // This compares the JSON property name, not the C# member: a member Email with no
                // rename serializes as "Email", which does not match "email" because the
                // comparison is case-sensitive.
                if (PhoenixLogger.CheckIsSensitive(jsonProperty.PropertyName))
                {
                    jsonProperty.ShouldSerialize = ((object instance) => false);
                }
                return jsonProperty;
            }
        }

        /// <summary>
        /// The HTTP timeout handed to the implementor in Init.
        /// </summary>
        protected const int TIME_OUT_SECONDS = 30;
        /// <summary>
        /// The queue's call frequency in milliseconds.
        /// </summary>
        private const int DELAY = 5000;
        /// <summary>
        /// The largest number of entries handed to one send.
        /// </summary>
        private const int MAX_LOGS = 15;
        private const string PROD_URL = "https://logger-prod.example/logs/";
        private const string STAGE_URL = "https://logger-stage.example/logs/";

        /// <summary>
        /// The settings used for every batch. The resolver also applies to nested objects such as
        /// RequestData, so sensitive names are hidden at any depth.
        /// </summary>
        public static readonly JsonSerializerSettings DEFAULT_JSON_SETTINGS = new JsonSerializerSettings
        {
            Converters = new List<JsonConverter> { new StringEnumConverter( ) },
            NullValueHandling = NullValueHandling.Ignore,
            ContractResolver = ShouldSerializeContractResolver.INSTANCE
        };

        /// <summary>
        /// Used when SetSessionInfo receives null, so entries show "not connected" instead of
        /// having no session.
        /// </summary>
        private static readonly MobileAPI.Model.SessionInfo EmptySessionInfo = new MobileAPI.Model.SessionInfo(null, null, null, null, null, null) { LoginIdentityId = "not connected" };

        /// <summary>
        /// Exact, case-sensitive JSON names whose values are never written to the log payload.
        /// </summary>
        private static readonly List<string> SENSITIVE_LIST = new List<string>
        {
            "email",
            "password",
            "pin_code",
            "username",
            "user_email",
            "user_name",
            "user_comment",
            "email_address",
            "old_password",
            "new_password",
            "purchase_data",
            "access_token",
            "authorization_code",
            "loginIdentityId"
        };


        /// <summary>
        /// Buffers entries between sends and calls the serializing delegate with each batch.
        /// </summary>
        private readonly MobileAPI.Additions.CallQueuer<ILogInfo> callQueuer;

        private readonly Stingray.UI.Network.IConnectivityService connectivityService;

        private readonly InstanceHolder instanceHolder = new InstanceHolder();
        private readonly IServerConfig serverConfig;

        /// <summary>
        /// Null until SetSessionInfo runs. Entries logged before then carry no session, and the
        /// null-ignoring settings omit the field.
        /// </summary>
        private MobileAPI.Model.SessionInfo sessionInfo;

        public PhoenixLogger(Stingray.UI.Network.IConnectivityService connectivityService, Stingray.UI.Threading.IUIThreadQueue uiThread, IServerConfig serverConfig, IProductionBuild productionBuild, IPhoenixLoggerImplementor implementor)
        {
            this.connectivityService = instanceHolder.Hold(connectivityService);
            instanceHolder.Hold(implementor);
            instanceHolder.Hold(uiThread);
            this.serverConfig = instanceHolder.Hold(serverConfig);
            // For example, a production build with Product "radio" gives PROD_URL + "radio/error".
            string url = (productionBuild.IsProductionBuild ? PROD_URL : STAGE_URL) + serverConfig.Product + "/error";
            // Wraps each individual send. The queue has its own RetryPolicy on top of it.
            var sendLogPolicy = RetryFactory.CreatePhoenixLoggerRetryPolicy();
            callQueuer = new MobileAPI.Additions.CallQueuer<ILogInfo>()
            {
                CallFrequencyMillis = DELAY,
                MaxDataToSend = MAX_LOGS,
                Call = new Func<List<ILogInfo>, Task>(dataList =>
                {
                    // This catch covers only serialization and the start of the policy call.
                    // Errors raised while the send runs reach the queue through the returned task.
                    try
                    {
                        string json = JsonConvert.SerializeObject(dataList, Formatting.None, DEFAULT_JSON_SETTINGS);
                        return sendLogPolicy.ExecuteAsync(() =>
                            {
                                // Each retry attempt posts the same JSON string.
                                var t = implementor.SendLog(json); t.ConfigureAwait(false); return t;
                        });
                    }
                    catch (Exception ex)
                        {
                        // A batch that cannot be serialized is logged locally and reported as
                        // completed, so the queue sees no failure.
                        Logs.Error("PhoenixLogger SendLog failed " + ex.Message, "galaxie_communication");
                        return Task.CompletedTask;
                    }
                }),
                PutBackLogInQueueOnFailure = false,
                RetryPolicy = RetryFactory.DefaultBatchRetryPolicy
            };

            instanceHolder.Hold(callQueuer);
            // Runs after the queue is built and sets the URL, the headers and the timeout that
            // every send will use.
            implementor.Init(url, MakeHeaders(), TIME_OUT_SECONDS);
        }

        public void Dispose()
        {
            // Standard dispose pattern: release the held instances and skip finalization.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Mutates the caller's entry, overwriting these three properties at enqueue time, so the
        /// network status reflects the moment of logging, not of sending.
        /// </summary>
        public void Log(ILogInfo logInfo)
        {
            logInfo.AppContext = serverConfig;
            logInfo.NetworkStatus = GetNetworkStatus();
            logInfo.SessionInfo = sessionInfo;

            callQueuer.AddToQueue(logInfo);
        }

        public void SetSessionInfo( MobileAPI.Model.SessionInfo info )
        {
            // A null argument resets the session to the "not connected" placeholder rather than
            // clearing it.
            if (info != null)
            {
                sessionInfo = info;
            }
            else
            {
                sessionInfo = EmptySessionInfo;
            }
        }

        protected void Dispose(bool disposing)
        {
            instanceHolder.Dispose();
        }

        /// <summary>
        /// A linear scan with ordinal, case-sensitive equality.
        /// </summary>
        private static bool CheckIsSensitive(string text)
        {
            foreach (var str in SENSITIVE_LIST)
            {
                if (text.Equals(str))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Connected WiFi maps to Wifi and connected Cellular to Cellular. Any other connected type
        /// gives Unknown, and no connection gives NoConnection.
        /// </summary>
        private NetworkStatus GetNetworkStatus()
        {
            if (connectivityService.IsConnected)
            {
                NetworkConnectionType currentConnectionType = connectivityService.CurrentConnectionType;
                if (currentConnectionType == NetworkConnectionType.WiFi)
                {
                    return NetworkStatus.Wifi;
                }
                if (currentConnectionType == NetworkConnectionType.Cellular)
                {
                    return NetworkStatus.Cellular;
                }
                return NetworkStatus.Unknown;
            }
            return NetworkStatus.NoConnection;
        }

        /// <summary>
        /// The default request headers: a single apikey entry, frozen as immutable.
        /// </summary>
        private ImmutableDictionary<string, string> MakeHeaders()
        {
            var headerContent = new Dictionary<string, string>
            {
                {"apikey", "<API_KEY>"}
            };

            return headerContent.ToImmutableDictionary();
        }
    }
}
