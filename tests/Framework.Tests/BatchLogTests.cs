using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using MobileAPI.Additions;
using MobileAPI.Additions.Model;
using MobileAPI.Api;
using MobileAPI.Client;
using MobileAPI.Model;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Framework.Tests
{
	public class BatchLogTests
	{
		private class AppOpened : DataLakeLog
		{
			public AppOpened() : base("App Opened") { Properties["first_launch"] = true; }
		}

		[Fact]
		public async Task QueuedLogsArePostedAsOneJsonBatch_AndFailuresGoBackToTheQueue()
		{
			int port;
			using (var probe = new TcpListener(IPAddress.Loopback, 0)) { probe.Start(); port = ((IPEndPoint)probe.LocalEndpoint).Port; probe.Stop(); }
			using var listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			var bodies = new List<string>();
			var statuses = new Queue<int>(new[] { 500, 200 });
			_ = Task.Run(async () =>
			{
				while (listener.IsListening)
				{
					var context = await listener.GetContextAsync();
					using (var reader = new StreamReader(context.Request.InputStream))
						lock (bodies) bodies.Add(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + " " + reader.ReadToEnd());
					context.Response.StatusCode = statuses.Dequeue();
					context.Response.Close();
				}
			});

			var api = new BatchLogDataLakeApi
			{
				Configuration = new Configuration { BasePath = "http://127.0.0.1:" + port },
				GetSessionInfo = () => new SessionInfo { Suid = "s1" },
				GetConnectionType = () => ConnectionType.WiFi,
				ExceptionFactory = (method, response) => (int)response.StatusCode >= 300 ? new ApiException((int)response.StatusCode, method) : null,
			};
			api.CallQueuer = new CallQueuer<EventData>
			{
				CallFrequencyMillis = 60000,
				Call = list => api.ApiBatchLogDataLakePostWithHttpInfoAsync(new BatchLogData(new HeaderInfo { AppBuild = "9" }, "now", list)),
			};
			var results = new List<Exception>();
			api.QueueLog(new AppOpened(), results.Add);
			api.QueueLog(new AppOpened());

			await api.CallQueuer.SendPendingAsync();
			Assert.Equal(2, api.CallQueuer.QueuedCount);
			Assert.Empty(results);

			await api.CallQueuer.SendPendingAsync();
			Assert.Equal(0, api.CallQueuer.QueuedCount);
			Assert.Equal(new Exception[] { null }, results);

			Assert.Equal(2, bodies.Count);
			Assert.StartsWith("POST /api/BatchLogDataLake ", bodies[1]);
			var json = JObject.Parse(bodies[1].Substring(bodies[1].IndexOf('{')));
			Assert.Equal("9", (string)json["headerInfo"]["appBuild"]);
			Assert.Equal(2, ((JArray)json["events"]).Count);
			Assert.Equal("App Opened", (string)json["events"][0]["eventName"]);
			Assert.Equal("s1", (string)json["events"][0]["sessionInfo"]["suid"]);
			Assert.Equal("WiFi", (string)json["events"][0]["connectionType"]);
			Assert.True((bool)json["events"][0]["properties"]["first_launch"]);
			listener.Stop();
		}
	}
}
