// Stands in for the maker's framework HTTP client factory (Stingray.UI.Network: IHttpClientFactory,
// IHttpClientReusableHolder, DefaultHttpClientSetup) and the device's network: one client setup per key, reusable
// clients that can be replaced after a failure. Requests to host names listed in $FRAMEWORK_HOST_MAP
// ("host=http://127.0.0.1:PORT;*=http://127.0.0.1:PORT") are sent to the given address instead. Given the UI thread
// queue, a client's answers come back through it, as a device's network answers after the UI work that asked.
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Stingray.UI.Threading;

namespace Stingray.UI.Network
{
	public class DefaultHttpClientSetup
	{
		public DefaultHttpClientSetup()
		{
		}

		public DefaultHttpClientSetup(string baseAddress)
		{
			BaseAddress = baseAddress;
		}

		public string BaseAddress { get; set; }
		public TimeSpan Timeout { get; set; } = TimeSpan.FromSeconds(100);
		public ImmutableDictionary<string, string> DefaultHeaders { get; set; }
	}

	public interface IHttpClientReusableHolder : IDisposable
	{
		HttpClient GetHttpClient();

		/// <summary>Drops <paramref name="brokenClient"/> (if it is still the current one); the next Get makes a new client.</summary>
		void ReplaceClient(HttpClient brokenClient);
	}

	public interface IHttpClientFactory : IDisposable
	{
		void SetupClient<TKey>(DefaultHttpClientSetup setup);
		IHttpClientReusableHolder CreateReusableHolder<TKey>();
	}

	public class HttpClientFactory : IHttpClientFactory
	{
		public const string HostMapVariable = "FRAMEWORK_HOST_MAP";

		private readonly Dictionary<Type, DefaultHttpClientSetup> setups = new Dictionary<Type, DefaultHttpClientSetup>();
		private readonly IUIThreadQueue uiThread;

		public HttpClientFactory()
		{
		}

		/// <summary>The clients' answers come back through <paramref name="uiThread"/> (see <see cref="HostMapHandler"/>).</summary>
		public HttpClientFactory(IUIThreadQueue uiThread)
		{
			this.uiThread = uiThread;
		}

		public void SetupClient<TKey>(DefaultHttpClientSetup setup)
		{
			lock (setups)
				setups[typeof(TKey)] = setup ?? throw new ArgumentNullException(nameof(setup));
		}

		public IHttpClientReusableHolder CreateReusableHolder<TKey>()
		{
			DefaultHttpClientSetup setup;
			lock (setups)
				if (!setups.TryGetValue(typeof(TKey), out setup))
					throw new InvalidOperationException("SetupClient<" + typeof(TKey).Name + "> was not called.");
			return new ReusableHolder(setup, uiThread);
		}

		public void Dispose()
		{
		}

		/// <summary>A client with the device's network behind it (host map applied; answers through the UI thread queue when given).</summary>
		public static HttpClient CreateClient(DefaultHttpClientSetup setup, IUIThreadQueue uiThread = null)
		{
			var client = new HttpClient(new HostMapHandler(new SocketsHttpHandler()) { AnswerQueue = uiThread }, true);
			if (setup != null)
			{
				client.Timeout = setup.Timeout;
				if (!string.IsNullOrEmpty(setup.BaseAddress))
					client.BaseAddress = new Uri(setup.BaseAddress.EndsWith("/") ? setup.BaseAddress : setup.BaseAddress + "/");
				if (setup.DefaultHeaders != null)
					foreach (var header in setup.DefaultHeaders)
						client.DefaultRequestHeaders.TryAddWithoutValidation(header.Key, header.Value);
			}
			return client;
		}

		private sealed class ReusableHolder : IHttpClientReusableHolder
		{
			private readonly DefaultHttpClientSetup setup;
			private readonly IUIThreadQueue uiThread;
			private readonly object sync = new object();
			private HttpClient client;

			public ReusableHolder(DefaultHttpClientSetup setup, IUIThreadQueue uiThread)
			{
				this.setup = setup;
				this.uiThread = uiThread;
			}

			public HttpClient GetHttpClient()
			{
				lock (sync)
					return client ??= CreateClient(setup, uiThread);
			}

			public void ReplaceClient(HttpClient brokenClient)
			{
				lock (sync)
				{
					if (brokenClient == null || !ReferenceEquals(client, brokenClient))
						return;
					client = null;
				}
				brokenClient.Dispose();
			}

			public void Dispose()
			{
				lock (sync)
				{
					client?.Dispose();
					client = null;
				}
			}
		}
	}

	/// <summary>
	/// Sends requests for mapped host names to the mapped address, keeping path and query; the name asked for goes in
	/// the X-Original-Host header. With an <see cref="AnswerQueue"/>, each answer (or failure) is handed over by an
	/// action posted to it, so it never reaches the app within the UI work that sent the request.
	/// </summary>
	public class HostMapHandler : DelegatingHandler
	{
		public const string OriginalHostHeader = "X-Original-Host";

		private readonly IReadOnlyDictionary<string, Uri> map;

		public HostMapHandler(HttpMessageHandler inner) : this(inner, Environment.GetEnvironmentVariable(HttpClientFactory.HostMapVariable))
		{
		}

		public HostMapHandler(HttpMessageHandler inner, string hostMap) : base(inner)
		{
			map = Parse(hostMap);
		}

		/// <summary>The UI thread queue the answers come back through; null hands them over where they arrive.</summary>
		public IUIThreadQueue AnswerQueue { get; set; }

		public static IReadOnlyDictionary<string, Uri> Parse(string hostMap)
		{
			var result = new Dictionary<string, Uri>(StringComparer.OrdinalIgnoreCase);
			if (string.IsNullOrWhiteSpace(hostMap))
				return result;
			foreach (string entry in hostMap.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
			{
				int equals = entry.IndexOf('=');
				if (equals <= 0)
					throw new FormatException(HttpClientFactory.HostMapVariable + ": expected host=address, got '" + entry + "'");
				result[entry.Substring(0, equals).Trim()] = new Uri(entry.Substring(equals + 1).Trim());
			}
			return result;
		}

		/// <summary>The address a request for <paramref name="uri"/> goes to.</summary>
		public Uri Map(Uri uri)
		{
			if (uri == null || !uri.IsAbsoluteUri)
				return uri;
			if (!map.TryGetValue(uri.Host, out Uri target) && !map.TryGetValue("*", out target))
				return uri;
			var builder = new UriBuilder(uri) { Scheme = target.Scheme, Host = target.Host, Port = target.Port };
			return builder.Uri;
		}

		protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
		{
			Uri original = request.RequestUri;
			Uri mapped = Map(original);
			if (!ReferenceEquals(mapped, original) && mapped != original)
			{
				request.RequestUri = mapped;
				request.Headers.TryAddWithoutValidation(OriginalHostHeader, original.IsDefaultPort ? original.Host : original.Host + ":" + original.Port);
			}
			Task<HttpResponseMessage> sent = base.SendAsync(request, cancellationToken);
			if (AnswerQueue == null)
				return sent;
			var answer = new TaskCompletionSource<HttpResponseMessage>(TaskCreationOptions.RunContinuationsAsynchronously);
			sent.ContinueWith(done => AnswerQueue.Post(() => answer.TrySetFromTask(done)), TaskScheduler.Default);
			return answer.Task;
		}
	}
}
