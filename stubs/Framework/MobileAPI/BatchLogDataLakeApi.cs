// Stands in for the maker's generated batch-log API (MobileAPI.Api.BatchLogDataLakeApi and its queue addition):
// analytics events are queued and POSTed as JSON batches to {BasePath}/api/BatchLogDataLake; and the application-config
// API (MobileAPI.Api.ApplicationConfigApi), which GETs the app's configuration (JSON) from {BasePath}/api/ApplicationConfig.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using MobileAPI.Additions;
using MobileAPI.Additions.Model;
using MobileAPI.Client;
using MobileAPI.Model;
using Newtonsoft.Json;
using RestSharp;
using Stingray.UI.Network;

namespace MobileAPI.Additions.Model
{
	/// <summary>Base of the app's data-lake events: a name and its properties.</summary>
	public abstract class DataLakeLog
	{
		protected DataLakeLog(string eventName)
		{
			EventName = eventName;
		}

		public string EventName { get; protected set; }

		public IDictionary<string, object> Properties { get; } = new Dictionary<string, object>();
	}
}

namespace MobileAPI.Api
{
	public interface IBatchLogDataLakeApiWithQueue : IApiAccessor
	{
		/// <summary>Queues the event for the next batch; <paramref name="onCompleted"/> gets null once sent, or the failure.</summary>
		void QueueLog(DataLakeLog log, Action<Exception> onCompleted = null);
	}

	public interface IBatchLogDataLakeApi : IApiAccessor
	{
		Task<ApiResponse<object>> ApiBatchLogDataLakePostWithHttpInfoAsync(BatchLogData batchLogData);
	}

	/// <summary>
	/// One instance per app (the factory caches it), so it is not disposable: holders that "dispose" it keep the queue
	/// running for the others.
	/// </summary>
	public class BatchLogDataLakeApi : IBatchLogDataLakeApi, IBatchLogDataLakeApiWithQueue
	{
		public const string Path = "/api/BatchLogDataLake";

		private Configuration configuration;

		public Configuration Configuration
		{
			get => configuration ?? GlobalConfiguration.Instance;
			set => configuration = value;
		}

		public ExceptionFactory ExceptionFactory { get; set; }

		/// <summary>Stamped on each queued event.</summary>
		public Func<SessionInfo> GetSessionInfo { get; set; }

		/// <summary>Stamped on each queued event.</summary>
		public Func<ConnectionType> GetConnectionType { get; set; }

		/// <summary>Sends the queued events in batches.</summary>
		public CallQueuer<EventData> CallQueuer { get; set; }

		public string GetBasePath() => Configuration.BasePath;

		public void QueueLog(DataLakeLog log, Action<Exception> onCompleted = null)
		{
			if (log == null) throw new ArgumentNullException(nameof(log));
			if (CallQueuer == null) throw new InvalidOperationException("BatchLogDataLakeApi has no CallQueuer.");
			var data = new EventData(
				log.EventName,
				DateTime.UtcNow.ToString(Configuration.DateTimeFormat, CultureInfo.InvariantCulture),
				GetSessionInfo?.Invoke(),
				GetConnectionType != null ? GetConnectionType() : ConnectionType.Unknown,
				new Dictionary<string, object>(log.Properties));
			CallQueuer.AddToQueue(data, onCompleted);
		}

		/// <summary>POSTs the batch as JSON; throws what the ExceptionFactory makes of a failed answer.</summary>
		public Task<ApiResponse<object>> ApiBatchLogDataLakePostWithHttpInfoAsync(BatchLogData batchLogData)
		{
			if (batchLogData == null) throw new ArgumentNullException(nameof(batchLogData));
			var settings = new JsonSerializerSettings { DateFormatString = Configuration.DateTimeFormat, NullValueHandling = NullValueHandling.Ignore };
			return ApiCall.SendAsync(this, HttpMethod.Post, Path, JsonConvert.SerializeObject(batchLogData, settings), "ApiBatchLogDataLakePost");
		}
	}

	/// <summary>One call of an accessor: through the process-wide retry policy, with its headers and key.</summary>
	internal static class ApiCall
	{
		private static readonly Lazy<HttpClient> httpClient = new Lazy<HttpClient>(() => HttpClientFactory.CreateClient(null));

		/// <summary>Sends the JSON body (none when null); throws what the accessor's ExceptionFactory makes of a failed answer.</summary>
		public static async Task<ApiResponse<object>> SendAsync(IApiAccessor accessor, HttpMethod method, string path, string json, string methodName)
		{
			var policy = RetryConfiguration.AsyncRetryPolicy;
			IRestResponse rest = policy != null
				? await policy.ExecuteAsync(() => SendOnceAsync(accessor.Configuration, method, path, json)).ConfigureAwait(false)
				: await SendOnceAsync(accessor.Configuration, method, path, json).ConfigureAwait(false);

			var headers = rest.Headers
				.GroupBy(h => h.Name, StringComparer.OrdinalIgnoreCase)
				.ToDictionary(g => g.Key, g => string.Join(",", g.Select(h => h.Value)), StringComparer.OrdinalIgnoreCase);
			var response = new ApiResponse<object>(rest.StatusCode, headers, rest.Content, rest.Content)
			{
				Exception = rest.ErrorException,
				CorrelationId = headers.TryGetValue("X-Correlation-ID", out string id) ? id : null,
			};

			Exception exception = accessor.ExceptionFactory?.Invoke(methodName, response);
			if (exception != null)
				throw exception;
			if (accessor.ExceptionFactory == null && rest.ErrorException != null)
				throw rest.ErrorException;
			return response;
		}

		/// <summary>One HTTP attempt; a transport failure gives status 0 with the exception, as the retry policy expects.</summary>
		private static async Task<IRestResponse> SendOnceAsync(Configuration configuration, HttpMethod method, string path, string json)
		{
			var result = new RestResponse { Request = new RestRequest(path, method == HttpMethod.Get ? Method.GET : Method.POST) };
			try
			{
				using var request = new HttpRequestMessage(method, configuration.BasePath.TrimEnd('/') + path);
				if (json != null)
					request.Content = new StringContent(json, Encoding.UTF8, "application/json");
				foreach (var header in configuration.DefaultHeaders)
					request.Headers.TryAddWithoutValidation(header.Key, header.Value);
				foreach (var key in configuration.ApiKey)
					request.Headers.TryAddWithoutValidation(key.Key, key.Value);

				using var timeout = new System.Threading.CancellationTokenSource(configuration.Timeout);
				using HttpResponseMessage answer = await httpClient.Value.SendAsync(request, timeout.Token).ConfigureAwait(false);
				result.StatusCode = answer.StatusCode;
				result.Content = await answer.Content.ReadAsStringAsync().ConfigureAwait(false);
				result.ResponseStatus = ResponseStatus.Completed;
				foreach (var header in answer.Headers.Concat(answer.Content.Headers))
					result.Headers.Add(new Parameter(header.Key, string.Join(",", header.Value), ParameterType.HttpHeader));
			}
			catch (Exception e) when (e is HttpRequestException || e is TaskCanceledException)
			{
				result.StatusCode = 0;
				result.ResponseStatus = ResponseStatus.Error;
				result.ErrorException = new WebException(e.Message, e, WebExceptionStatus.ConnectFailure, null);
				result.ErrorMessage = e.Message;
			}
			return result;
		}
	}

	public interface IApplicationConfigApi : IApiAccessor
	{
		Task<ApplicationConfig> ApiApplicationConfigGetAsync();
	}

	/// <summary>Accessor of the application-configuration endpoint.</summary>
	public class ApplicationConfigApi : IApplicationConfigApi
	{
		public const string Path = "/api/ApplicationConfig";

		private Configuration configuration;

		public Configuration Configuration
		{
			get => configuration ?? GlobalConfiguration.Instance;
			set => configuration = value;
		}

		public ExceptionFactory ExceptionFactory { get; set; }

		public string GetBasePath() => Configuration.BasePath;

		/// <summary>GETs the configuration; throws what the ExceptionFactory makes of a failed answer.</summary>
		public async Task<ApplicationConfig> ApiApplicationConfigGetAsync()
		{
			var response = await ApiCall.SendAsync(this, HttpMethod.Get, Path, null, "ApiApplicationConfigGet").ConfigureAwait(false);
			return JsonConvert.DeserializeObject<ApplicationConfig>(response.RawContent);
		}
	}
}
