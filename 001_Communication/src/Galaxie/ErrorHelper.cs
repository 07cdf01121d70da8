/*
 * Converts caught exceptions into the model Error plus a LogErrorInfo record holding the message,
 * a log category and the request path. The web variant separates certificate trust failures from
 * other failures; the other two always report NetworkError.
 */
using System;
using System.Net;
using Communication.ErrorLogger.ErrorLogs;
using Communication.Galaxie.Model;
using MobileAPI.Client;

namespace Communication.Galaxie
{
	public static class ErrorHelper
    {
		public static Error FromWebException(WebException exception, string requestPath)
        {
			var error = new Error();
            // TrustFailure, such as a rejected server certificate, maps to SslError; every other
            // web status maps to NetworkError.
            error.ErrorType = (exception.Status == WebExceptionStatus.TrustFailure)
                ? ErrorType.SslError
                : ErrorType.NetworkError;
            error.Message = exception.Message;
			error.LogErrorInfo = new LogErrorInfo()
			{
				CorrelationID = "-",
				Message = exception.Message,
				ErrorType = LogErrorType.WebRequestException,
				RequestPath = requestPath
			};

			return error;
		}

		public static Error FromApiException(ApiException exception, string requestPath)
        {
			// Only this variant takes a correlation id from the exception; the other two log a
			// dash placeholder.
			var error = new Error();
            error.ErrorType = ErrorType.NetworkError;
			error.Message = exception.Message;

			// create log error info
			error.LogErrorInfo = new LogErrorInfo()
			{
				CorrelationID = exception.CorrelationId,
				Message = exception.Message,
				ErrorType = LogErrorType.MobileApiError,
				RequestPath = requestPath,
			};

			return error;
		}

        // For Unknown error
        public static Error FromException(Exception exception, string requestPath)
        {
			// Unlike the other two, this keeps the stack trace in Info, using an empty string when
			// none was captured.
			var error = new Error();
            error.ErrorType = ErrorType.NetworkError;
            error.Message = exception.Message;

			// create log error info
			error.LogErrorInfo = new LogErrorInfo()
			{
				CorrelationID = "-",
				Message = exception.Message,
    		    Info = exception.StackTrace ?? String.Empty,
				ErrorType = LogErrorType.MobileApiException,
				RequestPath = requestPath
			};

			return error;
		}
    }
}
