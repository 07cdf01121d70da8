using System;
using System.Linq;

namespace Communication.AppServer
{
    /// <summary>
    /// Tells the environment from the host of an API base URL such as "stage-vip-api.host/api/":
    /// the words of the host's first label other than "vip" and "api" name it. No word means
    /// Production, "stage" Staging, "test" Nonprod, and any other word (dev01, preprod, ...) a
    /// Volatile environment.
    /// </summary>
    public static class ServerEnvironmentParser
    {
        public static ServerEnvironment Parse(string apiBaseUrl)
        {
            var host = apiBaseUrl ?? string.Empty;
            var scheme = host.IndexOf("://", StringComparison.Ordinal);
            if (scheme >= 0)
            {
                host = host.Substring(scheme + 3);
            }
            var label = host.Split('/', '.', ':')[0].ToLowerInvariant();
            var words = label.Split('-').Where(word => word.Length > 0 && word != "vip" && word != "api").ToList();
            if (words.Count == 0)
            {
                return ServerEnvironment.Production;
            }
            switch (words[0])
            {
                case "stage":
                case "staging":
                    return ServerEnvironment.Staging;
                case "test":
                case "nonprod":
                    return ServerEnvironment.Nonprod;
                default:
                    return ServerEnvironment.Volatile;
            }
        }
    }
}
