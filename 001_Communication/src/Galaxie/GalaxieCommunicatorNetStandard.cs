/*
 * Implements the transport over HttpClient. At construction it registers a client setup with the
 * base URL, timeout and default headers. Each request is then serialized to protobuf, POSTed to
 * the request's relative path, and its response is either parsed or turned into an error. Every
 * failure ends in a logged GalaxieRequestException carrying an Error, thrown from the background
 * task. A response whose Protobuf-Class header is ErrorResponse is parsed as a server error even
 * when the HTTP status is a success.
 */
using Communication.ErrorLogger.ErrorLogs;
using Communication.Exceptions;
using Communication.Galaxie.Model;
using Newtonsoft.Json;
using Stingray.UI.Logging;
using Stingray.UI.Network;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Communication.Galaxie.Request.Parameters;
using Error = Communication.Galaxie.Model.Error;

namespace Communication.Galaxie
{
    public class GalaxieCommunicatorNetStandard : GalaxieCommunicator
    {
        readonly IHttpClientReusableHolder httpClientHolder;

        public GalaxieCommunicatorNetStandard(
            IParserFactory parserFactory,
            IHttpClientFactory httpClientFactory,
            IServerConfig serverConfig,
            IUIThreadQueue uiThread)
            : base(parserFactory, serverConfig, uiThread)
        {
            InstanceHolder.Hold(httpClientFactory);
            
            var defaultSetup = new DefaultHttpClientSetup(ServerUrl)
            {
                Timeout = TimeSpan.FromSeconds(TIMEOUT_SEC),
                DefaultHeaders = Headers
            };

            // The setup is registered under the Galaxie type key before the reusable holder for
            // that same key is created.
            httpClientFactory.SetupClient<Galaxie>(defaultSetup);

            httpClientHolder = InstanceHolder.Hold(httpClientFactory.CreateReusableHolder<Galaxie>());
        }

        protected override Task<DataModel> SendRequest(RequestData requestData)
        {
            // Task.Run moves the whole exchange, including the blocking stream read in
            // ReceiveAnswer, onto a pool thread.
            return Task.Run(async () =>
            {
                Error error;
                try
                {
                    var request = CreateHttpRequestMessage(requestData);
                    // The response is disposed when this block exits, so ReceiveAnswer must finish
                    // reading the body inside this scope.
                    using (var response = await httpClientHolder.GetHttpClient().SendAsync(request))
                    {
                        // Check if it's a success response
                        if (response.IsSuccessStatusCode)
                        {
                            return ReceiveAnswer(requestData, response);
                        }

                        // Non-success statuses are reported with their numeric code, for example
                        // "HttpRequestFailed for GetChannelMixes with Status 404".
                        var message = $"HttpRequestFailed for {requestData.RequestName} with Status {(int)response.StatusCode}";
                        error = new Error
                        {
                            ErrorType = ErrorType.HttpRequestFailed,
                            Message = message,
                            LogErrorInfo = BuildLogError(requestData, LogErrorType.HttpRequestFailed, message, "")
                        };
                    }
                }
                catch (GalaxieRequestException ex)
                {
                    // Errors already built during serialization, request creation or response
                    // parsing pass through without being wrapped again.
                    error = ex.Error;
                }
                catch (WebException exception)
                {
                    var messageWebException = "HttpRequestFailed WebException for " + requestData.RequestName;
                    var logErrorInfo = BuildLogError(requestData, LogErrorType.HttpRequestFailed, messageWebException, exception);
                    error = CreateHttpRequestFailedError(logErrorInfo);
                }
                catch (TaskCanceledException exception)
                {
                    // HttpClient signals its timeout through TaskCanceledException, so this branch
                    // is what produces the HttpTimeout error type.
                    var messageTimeout = "HttpRequestTimeout for " + requestData.RequestName;
                    var logErrorInfo = BuildLogError(requestData, LogErrorType.HttpRequestTimeout, messageTimeout, exception);
                    error = CreateHttpRequestFailedError(logErrorInfo);
                }
                catch (Exception exception)
                {
                    var messageException = "HttpRequestFailed Exception for " + requestData.RequestName;
                    var logErrorInfo = BuildLogError(requestData, LogErrorType.HttpRequestFailed, messageException, exception);
                    error = CreateHttpRequestFailedError(logErrorInfo);
                }

                // Every path that does not return a model reaches this log and throw, so callers
                // see failure only as a faulted task.
                Logs.Error(error.Message, "galaxie_communication");
                throw new GalaxieRequestException(error);
            });
        }
 
        private HttpRequestMessage CreateHttpRequestMessage(RequestData requestData)
        {
            try
            {
                var byteArrayContent = new ByteArrayContent(GetProtoBytes(requestData));
                // The correlation id is sent as a header and matches the id in this request's log
                // entries.
                byteArrayContent.Headers.Add("Content-Type", "application/x-protobuf");
                byteArrayContent.Headers.Add("correlation-id", requestData.CorrelationId);

                // The path is relative; the client's base address from the setup supplies the
                // scheme and host.
                return new HttpRequestMessage(HttpMethod.Post, new Uri(requestData.Request.Path, UriKind.Relative))
                {
                    Content = byteArrayContent
                };
            }
            catch (GalaxieRequestException)
            {
                // Serialization errors are rethrown unchanged so they keep the
                // ProtoSerializationException category instead of becoming CreateRequestFailed.
                throw;
            }
            catch (Exception ex)
            {
                var message = "CreateRequestFailed for " + requestData.RequestName;
                throw new GalaxieRequestException(CreateHttpRequestFailedError(
                    BuildLogError(requestData, LogErrorType.CreateRequestFailed, message, ex)));
            }
        }

        private DataModel ReceiveAnswer(RequestData requestData, HttpResponseMessage httpResponse)
        {
            Error error;
            try
            {
                using (var inputStream = httpResponse.Content.ReadAsStreamAsync().Result)
                {
                    httpResponse.Headers.TryGetValues("Protobuf-Class", out var protobufClassValues);
                    // Only the header's first value is checked. A missing header gives null, and
                    // the body then goes to the normal parser.
                    var protobufClass = protobufClassValues == null ? null : protobufClassValues.First();
                    
                    if ("ErrorResponse".Equals(protobufClass))
                    {
                        error = ParseError(requestData, inputStream);
                    }
                    else
                    {
                        return GetParser(requestData).Parse(inputStream);
                    }
                }
            }
            catch (Exception ex)
            {
                var message = "ProtoParsingException for " + requestData.RequestName;
                // The message, stack trace and inner exception are joined into one text, which
                // becomes both the Error message and the log Info.
                var fullMessage = $"{message} \nException : {ex.Message} \nStackTrace : {ex.StackTrace} \nInner Exception: {ex.InnerException}";

                error = new Error
                {
                    ErrorType = ErrorType.UnknownError,
                    Message = fullMessage,
                    LogErrorInfo = BuildLogError(requestData, LogErrorType.ProtoParsingException, message, fullMessage)
                };
            }

            // Reached only when the body was an ErrorResponse or when reading or parsing threw.
            throw new GalaxieRequestException(error);
        }
    }
}
