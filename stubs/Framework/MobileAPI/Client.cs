// Stands in for the maker's generated mobile-API client core (MobileAPI.Client): configuration, accessor contract,
// responses, exceptions and the process-wide retry policy.
using System;
using System.Collections.Generic;
using System.Net;
using Polly;
using RestSharp;

namespace MobileAPI.Client
{
	public class Configuration
	{
		public string BasePath { get; set; } = string.Empty;

		/// <summary>Per-call timeout in milliseconds.</summary>
		public int Timeout { get; set; } = 100000;

		public string DateTimeFormat { get; set; } = "o";

		public IDictionary<string, string> DefaultHeaders { get; set; } = new Dictionary<string, string>();

		public IDictionary<string, string> ApiKey { get; set; } = new Dictionary<string, string>();

		/// <summary>The key is sent as a request header of that name.</summary>
		public void AddApiKey(string key, string value)
		{
			ApiKey[key] = value;
		}
	}

	/// <summary>Process-wide configuration used by accessors that were given none.</summary>
	public static class GlobalConfiguration
	{
		public static Configuration Instance { get; set; } = new Configuration();
	}

	/// <summary>Process-wide retry policy wrapped around every HTTP call an accessor makes.</summary>
	public static class RetryConfiguration
	{
		public static AsyncPolicy<IRestResponse> AsyncRetryPolicy { get; set; }
	}

	public interface IApiResponse
	{
		HttpStatusCode StatusCode { get; }
		IDictionary<string, string> Headers { get; }
		string RawContent { get; }

		/// <summary>Set when no HTTP answer was received (StatusCode is then 0).</summary>
		Exception Exception { get; }

		/// <summary>The server's X-Correlation-ID header, if any.</summary>
		string CorrelationId { get; }
	}

	public class ApiResponse<T> : IApiResponse
	{
		public ApiResponse(HttpStatusCode statusCode, IDictionary<string, string> headers, T data, string rawContent)
		{
			StatusCode = statusCode;
			Headers = headers ?? new Dictionary<string, string>();
			Data = data;
			RawContent = rawContent;
		}

		public HttpStatusCode StatusCode { get; }
		public IDictionary<string, string> Headers { get; }
		public T Data { get; }
		public string RawContent { get; }
		public Exception Exception { get; set; }
		public string CorrelationId { get; set; }
	}

	/// <summary>Maps a response to the exception to throw, or null when the call succeeded.</summary>
	public delegate Exception ExceptionFactory(string methodName, IApiResponse response);

	public interface IApiAccessor
	{
		Configuration Configuration { get; set; }
		ExceptionFactory ExceptionFactory { get; set; }
		string GetBasePath();
	}

	public class ApiException : Exception
	{
		public ApiException()
		{
		}

		public ApiException(int errorCode, string message) : base(message)
		{
			ErrorCode = errorCode;
		}

		public ApiException(int errorCode, string message, string errorContent, IDictionary<string, string> headers = null)
			: base(message)
		{
			ErrorCode = errorCode;
			ErrorContent = errorContent;
			Headers = headers;
		}

		public int ErrorCode { get; }
		public string ErrorContent { get; }
		public IDictionary<string, string> Headers { get; }
		public string CorrelationId { get; set; }
	}
}
