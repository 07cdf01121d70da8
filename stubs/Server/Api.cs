// Stands in for the backend's request dispatch: POST {ApiBase}{Path} with a protobuf body of
// {Path}Request, answered with {Path}Response, or with an ErrorResponse marked by the
// "Protobuf-Class: ErrorResponse" header when the call fails.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using com.cyrodor.galaxie.api.proto;
using Microsoft.AspNetCore.Http;
using ProtoBuf;

namespace Server
{
    /// <summary>
    /// Thrown by a handler to answer with an ErrorResponse of the given type.
    /// </summary>
    public class ApiError : Exception
    {
        public ApiError(GError.Type.Enum type, string message) : base(message)
        {
            Type = type;
        }

        public GError.Type.Enum Type { get; }

        /// <summary>
        /// For ERROR_INVALID_CHANNEL_ID: the channel asked for.
        /// </summary>
        public string ChannelId { get; set; }
    }

    /// <summary>
    /// Marks a handler whose request carries a session token that may be expired (the handler
    /// checks it itself).
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class OwnSessionCheckAttribute : Attribute
    {
    }

    public class Api
    {
        public const string ErrorClass = "ErrorResponse";

        /// <summary>
        /// Every public method of Handlers taking one {Path}Request message handles {Path}.
        /// </summary>
        private static readonly Dictionary<string, MethodInfo> Methods = typeof(Handlers)
            .GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
            .Where(m => m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType.Name.EndsWith("Request"))
            .ToDictionary(m => PathOf(m.GetParameters()[0].ParameterType), StringComparer.Ordinal);

        private readonly Store store;

        public Api(Store store)
        {
            this.store = store;
        }

        private static string PathOf(Type requestType) =>
            requestType.Name.Substring(0, requestType.Name.Length - "Request".Length);

        public async Task Handle(HttpContext context, string path)
        {
            var body = new MemoryStream();
            await context.Request.Body.CopyToAsync(body);
            body.Position = 0;

            object response;
            try
            {
                response = Call(path, body);
                Console.WriteLine($"{path}: ok");
            }
            catch (ApiError error)
            {
                Console.WriteLine($"{path}: {error.Type} {error.Message}");
                var gError = new GError { type = error.Type, message = error.Message };
                if (error.ChannelId != null)
                {
                    gError.invalid_channel_id_detail = new GError.GInvalidChannelIdDetail();
                    gError.invalid_channel_id_detail.channel_id.Add(error.ChannelId);
                }

                response = new ErrorResponse { error = gError };
                context.Response.Headers["Protobuf-Class"] = ErrorClass;
            }

            context.Response.StatusCode = 200;
            context.Response.ContentType = "application/x-protobuf";
            if (response != null)
            {
                if (!context.Response.Headers.ContainsKey("Protobuf-Class"))
                {
                    context.Response.Headers["Protobuf-Class"] = response.GetType().Name;
                }

                var output = new MemoryStream();
                Serializer.NonGeneric.Serialize(output, response);
                await context.Response.Body.WriteAsync(output.ToArray());
            }
        }

        private object Call(string path, Stream body)
        {
            if (!Methods.TryGetValue(path, out var method))
            {
                throw new ApiError(GError.Type.Enum.ERROR_UNIMPLEMENTED_FUNCTIONALITY, "No such call: " + path);
            }

            var requestType = method.GetParameters()[0].ParameterType;
            object request;
            try
            {
                request = Serializer.NonGeneric.Deserialize(requestType, body);
            }
            catch (Exception ex)
            {
                throw new ApiError(GError.Type.Enum.ERROR_BAD_PARAMETER, "Unreadable " + requestType.Name + ": " + ex.Message);
            }

            lock (store.Sync)
            {
                var handlers = new Handlers(store);
                var tokenProperty = requestType.GetProperty("session_token");
                if (tokenProperty != null && method.GetCustomAttribute<OwnSessionCheckAttribute>() == null)
                {
                    handlers.Session = store.FindSession((string)tokenProperty.GetValue(request), false)
                        ?? throw new ApiError(GError.Type.Enum.ERROR_INVALID_SESSION_TOKEN, "Unknown or expired session token");
                }

                try
                {
                    return method.Invoke(handlers, new[] { request });
                }
                catch (TargetInvocationException ex) when (ex.InnerException is ApiError apiError)
                {
                    throw apiError;
                }
                catch (TargetInvocationException ex)
                {
                    Console.WriteLine(ex.InnerException);
                    throw new ApiError(GError.Type.Enum.ERROR_UNKNOWN_ERROR, ex.InnerException?.Message ?? ex.Message);
                }
            }
        }
    }
}
