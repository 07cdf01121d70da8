using Communication.Galaxie.Request;
using com.cyrodor.galaxie.api.proto;
using Stingray.UI.Core.API.Utils.Time;

namespace Communication.Galaxie.Request.Parser
{
    using Communication.Galaxie.Model;
    using Communication.Galaxie.Model.Parser;
    using GalaxieApi = com.cyrodor.galaxie.api.proto;
    using StingrayLog = Stingray.UI.Core.API.Utils.PerformanceAndErrorLog.ProcessLog;

    /// <summary>
    /// This class has no members and no base type.
    /// </summary>
    class ErrorParser
    {
    }
}
