// Stands in for the backend hosts the app calls: the API (POST {ApiBase}{Path}, protobuf), the
// error logger (POST /logs/{product}/error, JSON), the batch-log service
// (POST /api/BatchLogDataLake, JSON) with the mobile API's app configuration (GET /api/ApplicationConfig,
// JSON, from Data/app_config.json with the caller's address), the songs' media (GET or HEAD /songs/{file}) and the
// audio ad slots' message (GET or HEAD /messages/{file}).
// Listens on 127.0.0.1 (setting "host"), port from the setting "port" (--port=N) or the environment variable
// SERVER_PORT, default 5080.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace Server
{
    public static class Program
    {
        public const int DefaultPort = 5080;

        public static void Main(string[] args)
        {
            var app = Create(args, out _);
            app.Start();
            Console.WriteLine("Server listening on " + string.Join(", ", Addresses(app)));
            app.WaitForShutdown();
        }

        public static WebApplication Create(string[] args, out Store store)
        {
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions
            {
                Args = args,
                ContentRootPath = AppContext.BaseDirectory
            });
            builder.Logging.SetMinimumLevel(LogLevel.Warning);

            var host = builder.Configuration["host"] ?? "127.0.0.1";
            var port = int.Parse(builder.Configuration["port"] ?? builder.Configuration["SERVER_PORT"] ?? DefaultPort.ToString());
            builder.WebHost.ConfigureKestrel(options => options.Listen(IPAddress.Parse(host), port));

            var dataDir = builder.Configuration["data"] ?? Path.Combine(AppContext.BaseDirectory, "Data");
            var appStore = new Store(Catalog.Load(dataDir))
            {
                FreeModeAvailable = (builder.Configuration["free-mode"] ?? builder.Configuration["SERVER_FREE_MODE"]) != "off"
            };
            var api = new Api(appStore);

            var app = builder.Build();
            app.MapPost("/logs/{product}/error", async context =>
            {
                var body = await new StreamReader(context.Request.Body).ReadToEndAsync();
                lock (appStore.Sync)
                {
                    appStore.ErrorLogs.Add(body);
                }

                Console.WriteLine("error log received (" + body.Length + " chars)");
            });
            app.MapPost("/api/BatchLogDataLake", async context =>
            {
                var body = await new StreamReader(context.Request.Body).ReadToEndAsync();
                lock (appStore.Sync)
                {
                    appStore.BatchLogs.Add(body);
                }

                Console.WriteLine("batch log received (" + body.Length + " chars)");
            });
            app.MapGet("/api/ApplicationConfig", async context =>
            {
                var config = JsonNode.Parse(await File.ReadAllTextAsync(Path.Combine(dataDir, "app_config.json")));
                config["ipAddress"] = context.Connection.RemoteIpAddress?.MapToIPv4().ToString();
                await context.Response.WriteAsJsonAsync(config);
            });
            // The songs' media (the links of Data/songs.json): its header tells a player the song's length in
            // seconds (X-Content-Duration); no sound is sent.
            app.MapMethods("/songs/{file}", new[] { "GET", "HEAD" }, context =>
            {
                var song = appStore.Catalog.Songs.FirstOrDefault(s => new Uri(s.Link).AbsolutePath == context.Request.Path);
                context.Response.StatusCode = song == null ? 404 : 200;
                if (song != null)
                {
                    context.Response.ContentType = "audio/mpeg";
                    context.Response.Headers["X-Content-Duration"] = song.Duration.ToString();
                }

                return Task.CompletedTask;
            });
            // The audio ad slots' station message (TuneHandlers' MessageLink): a short one, no sound.
            app.MapMethods("/messages/{file}", new[] { "GET", "HEAD" }, context =>
            {
                context.Response.Headers["X-Content-Duration"] = Handlers.MessageSeconds.ToString();
                return Task.CompletedTask;
            });
            // The API path is the last segment: ApiBase may carry its own path (".../api/").
            app.MapPost("/{**path}", context =>
            {
                var path = ((string)context.Request.RouteValues["path"] ?? "").TrimEnd('/');
                return api.Handle(context, path.Substring(path.LastIndexOf('/') + 1));
            });

            store = appStore;
            return app;
        }

        public static string[] Addresses(WebApplication app) =>
            app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.ToArray();
    }
}
