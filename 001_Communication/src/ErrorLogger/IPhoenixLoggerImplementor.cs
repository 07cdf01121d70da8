/*
 * Disposable transport, set up through Init with a url, headers and a timeout in seconds, then
 * given JSON log text by SendLog.
 */
using System;
using System.Collections.Immutable;
using System.Threading.Tasks;

namespace Communication.ErrorLogger
{
    public interface IPhoenixLoggerImplementor : IDisposable
    {
        void Init(string url, ImmutableDictionary<string, string> headers, int timeOutSeconds);
        Task<bool> SendLog(string jsonLogs);
    }
}
