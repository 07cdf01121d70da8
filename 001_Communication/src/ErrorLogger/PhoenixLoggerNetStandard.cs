/*
 * The HTTP sender behind the logger. Init registers a client setup under the PhoenixLogger type
 * with the given timeout and headers, then obtains a reusable client holder. SendLog posts a JSON
 * string to the stored URL. A success status returns true; every failure path ends in a throw, so
 * callers such as a retry policy see a faulted task rather than false. Init must run before
 * SendLog, because the URL and the client holder are only set there.
 */
using System;
using System.Collections.Immutable;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Communication.Exceptions;
using Stingray.UI.Logging;
using Stingray.UI.Network;
using Stingray.UI.Utils;

namespace Communication.ErrorLogger
{
    public class PhoenixLoggerNetStandard : IPhoenixLoggerImplementor, IDisposable
    {
        private readonly InstanceHolder instanceHolder = new InstanceHolder();
        private readonly IHttpClientFactory httpClientFactory;

        private IHttpClientReusableHolder httpClientHolder;

        private string serverUrl;

        public PhoenixLoggerNetStandard(IHttpClientFactory httpClientFactory)
        {
            this.httpClientFactory = instanceHolder.Hold(httpClientFactory);
        }

        public void Dispose()
        {
        }

        public void Init(string url, ImmutableDictionary<string, string> headers, int timeOutSeconds)
        {
            serverUrl = url;

            // The setup is keyed by the PhoenixLogger type argument, and the holder below is
            // created under that same key.
            httpClientFactory.SetupClient<PhoenixLogger>(new DefaultHttpClientSetup
            {
                Timeout = TimeSpan.FromSeconds(timeOutSeconds),
                DefaultHeaders = headers,
            });

            // The holder is kept in instanceHolder alongside the factory.
            httpClientHolder = instanceHolder.Hold(httpClientFactory.CreateReusableHolder<PhoenixLogger>());
        }

        public async Task<bool> SendLog(string jsonLogs)
        {
            Exception exception;
            try
            {
                using ( HttpResponseMessage response = await httpClientHolder.GetHttpClient( )
                        .PostAsync( serverUrl, new StringContent( jsonLogs, Encoding.UTF8, "application/json" ) )
                        .ConfigureAwait( false ) )
                {
                    // The status is read before the response is disposed.
                    bool isSuccessStatusCode = response.IsSuccessStatusCode;
                    response.Dispose();
                    if (isSuccessStatusCode)
                    {
                        return true;
                    }
                    // A non-success status becomes an exception carrying the status code. It is
                    // only stored here, so the catches below do not see it, and it is thrown after
                    // the using block.
                    exception = new SimpleHttpResponseException(response.StatusCode, "SendLog Error, url:" + serverUrl);
                }
            }
            catch (WebException ex)
            {
                exception = ex;
                Logs.Error("PhoenixLogger WebException SendLog failed " + ex.Message, "galaxie_communication");
            }
            catch (TaskCanceledException ex2)
            {
                // HttpClient reports a timeout as TaskCanceledException. It is turned into a
                // WebException with Timeout status, and the original message is logged.
                exception = new WebException("SendLog timeout", WebExceptionStatus.Timeout);
                Logs.Error("PhoenixLogger TaskCanceledException SendLog failed " + ex2.Message, "galaxie_communication");
            }
            catch (Exception ex3)
            {
                exception = ex3;
                Logs.Error("PhoenixLogger SendLog failed " + ex3.Message, "galaxie_communication");
            }
            // The single throw point for every failure path, whether a bad status or a caught
            // exception.
            throw exception;
        }
    }
}
