/*
 * Provides the shared base for sending requests to the server, leaving the actual transport to a
 * subclass through SendRequest. It builds default headers and the base URL from server
 * configuration. Each outgoing request gets a fresh correlation id. Helpers turn a request into
 * protobuf bytes, pick a response parser by request type, and build Error and LogErrorInfo values
 * that subclasses throw inside GalaxieRequestException. Dependencies are collected in an
 * InstanceHolder, which is disposed once when the communicator is disposed.
 */
using Communication.ErrorLogger.ErrorLogs;
using Communication.Exceptions;
using Communication.Galaxie.Model;
using Communication.Galaxie.Request;
using Communication.Galaxie.Request.Parser;
using Newtonsoft.Json;
using ProtoBuf;
using Stingray.UI.Logging;
using Stingray.UI.Utils;
using Stingray.UI.Threading;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using Communication.Galaxie.Request.Parameters;
using Communication.Galaxie.Model.Parser;

namespace Communication.Galaxie
{
    public abstract class GalaxieCommunicator : IGalaxieCommunicator
    {
        /// <summary>
        /// Seconds allowed per request; the HTTP subclass turns this into its client timeout.
        /// </summary>
        protected const int TIMEOUT_SEC = 10;
        /// <summary>
        /// Collects dependencies passed to Hold, including those that subclasses add. Disposing the
        /// communicator disposes this holder.
        /// </summary>
        protected readonly InstanceHolder InstanceHolder = new InstanceHolder();
        private const string HEADER_INFO_DEVICEMODEL = "info-device-model";
        private const string HEADER_INFO_OSVERSION = "info-os-version";
        private const string HEADER_INFO_PLATFORM = "info-platform";
        private const string HEADER_INFO_VERSION = "info-version";
        private readonly ErrorParser errorParser = new ErrorParser();
        private readonly IParserFactory parserFactory;
        private bool disposedValue;

        protected GalaxieCommunicator(IParserFactory parserFactory, IServerConfig serverConfig, IUIThreadQueue uiThread)
        {
            this.parserFactory = InstanceHolder.Hold(parserFactory);
            UiThread = InstanceHolder.Hold(uiThread);
            InstanceHolder.Hold(serverConfig);

            var dictionary = new Dictionary<string, string>();

            // Each header is added only when its value is non-blank, so a missing setting leaves
            // the header out instead of sending an empty value.
            if (!string.IsNullOrWhiteSpace(serverConfig.OsType))
            {
                dictionary.Add(HEADER_INFO_PLATFORM, serverConfig.OsType);
            }

            if (!string.IsNullOrWhiteSpace(serverConfig.ClientVersion))
            {
                dictionary.Add(HEADER_INFO_VERSION, serverConfig.ClientVersion);
            }

            if (!string.IsNullOrWhiteSpace(serverConfig.OsVersion))
            {
                dictionary.Add(HEADER_INFO_OSVERSION, serverConfig.OsVersion);
            }

            if (!string.IsNullOrWhiteSpace(serverConfig.DeviceModel))
            {
                dictionary.Add(HEADER_INFO_DEVICEMODEL, serverConfig.DeviceModel);
            }

            // Frozen so subclasses can share the headers without being able to alter them.
            Headers = dictionary.ToImmutableDictionary();

            // The scheme flag is read once, here, so changing it later does not affect this
            // instance. ApiBase is appended directly after the scheme with nothing added between
            // them.
            ServerUrl = Communicator.HttpsEnabled
                ? "https://" + serverConfig.ApiBase
                : "http://" + serverConfig.ApiBase;
        }

        protected ImmutableDictionary<string, string> Headers { get; }

        protected string ServerUrl { get; }

        protected IUIThreadQueue UiThread { get; }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public Task<DataModel> SendAsync(BaseRequest request)
        {
            // Wrapping the request assigns a new correlation id. This debug line, every later log
            // record and the outgoing header all share that id.
            var requestData = new RequestData(request);
            Logs.Debug(() => $"Sending request:{ServerUrl}{requestData.Request.Path}  id:{requestData.CorrelationId}",
                      "galaxie_communication");
            
            return SendRequest(requestData);
        }

        protected abstract Task<DataModel> SendRequest(RequestData request);

        protected static LogErrorInfo BuildLogError(RequestData requestData, LogErrorType errorType, string errorMessage,
            string infoMessage)
        {
            return new LogErrorInfo
            {
                CorrelationID = requestData.CorrelationId,
                ErrorType = errorType,
                RequestPath = requestData.Request.Path,
                RequestData = requestData.GetProtoDataObject,
                Message = errorMessage,
                Info = infoMessage
            };
        }

        protected static LogErrorInfo BuildLogError(RequestData requestData, LogErrorType errorType, string errorMessage,
            Exception exception)
        {
            // Only the exception's message is kept, prefixed with "Exception:"; the stack trace is
            // dropped.
            var infoMessage = "Exception: " + exception.Message;
            return BuildLogError(requestData, errorType, errorMessage, infoMessage);
        }

        protected static Error CreateHttpRequestFailedError(LogErrorInfo logErrorInfo)
        {
            var errorType = ErrorType.HttpRequestFailed;
            // Timeouts are the only log category that gets its own error type; every other
            // category becomes HttpRequestFailed. The log's Info text becomes the error message.
            if (logErrorInfo.ErrorType == LogErrorType.HttpRequestTimeout)
            {
                errorType = ErrorType.HttpTimeout;
            }

            var error = new Error
            {
                ErrorType = errorType,
                Message = logErrorInfo.Info,
                LogErrorInfo = logErrorInfo
            };

            return error;
        }

        protected virtual void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls harmless. The holder is disposed only on the
            // explicit disposing path.
            if (!disposedValue)
            {
                if (disposing)
                {
                    InstanceHolder.Dispose();
                }

                disposedValue = true;
            }
        }

        protected IParser GetParser(RequestData requestData)
        {
            // The parser is chosen by the request's runtime type, not by anything in the response.
            return parserFactory.CreateParser(requestData.Request.GetType());
        }

        protected byte[] GetProtoBytes(RequestData requestData)
        {
            try
            {
                using (var memoryStream = new MemoryStream())
                {
                    // The request data must implement IExtensible. Any other object throws
                    // InvalidCastException here, and the catch below does not convert it.
                    var protoObj = (IExtensible)requestData.Request.GetData();

                    Logs.Info(() => $"Sending request data: {protoObj.ToStringFormat()}", "galaxie_communication");

                    Serializer.Serialize(memoryStream, protoObj);

                    return memoryStream.ToArray();
                }
            }
            catch (ProtoException ex)
            {
                // Serialization failures leave as GalaxieRequestException, so the sender's catch
                // passes this prepared Error through unchanged.
                throw new GalaxieRequestException(CreateHttpRequestFailedError(
                    BuildLogError(requestData, LogErrorType.ProtoSerializationException,
                        "ProtoSerializationException, received an exception in the serialization " +
                        requestData.RequestName, ex)));
            }
        }

        protected Error ParseError(RequestData requestData, Stream stream)
        {
            // The server's error payload supplies the message, which is also copied into the log
            // record's Info.
            var error = errorParser.Parse(stream);
            error.LogErrorInfo = BuildLogError(requestData, LogErrorType.ServerErrorResponse,
                "ServerErrorResponse for " + requestData.RequestName, error.Message);

            return error;
        }

        protected class RequestData
        {
            public RequestData(BaseRequest request)
            {
                Request = request;
                CorrelationId = Guid.NewGuid().ToString();
            }

            public string CorrelationId { get; }

            public object GetProtoDataObject =>
                // here I prefer to use the object instead of a string to avoid perfomance issues
                Request.GetData();

            public BaseRequest Request { get; }

            public string RequestName => Request.GetType().Name;
        }
    }

    public sealed class Galaxie
    {
    }
}
