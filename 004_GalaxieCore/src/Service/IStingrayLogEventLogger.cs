using System;
using Galaxie.Core.ServerLogs;

namespace Galaxie.Core.Service
{
    /// <summary>
    /// Joins the server-log event logger contract with IDisposable and adds no members.
    /// </summary>
    public interface IStingrayLogEventLogger : ILogEventLogger, IDisposable
    {
    }
}
