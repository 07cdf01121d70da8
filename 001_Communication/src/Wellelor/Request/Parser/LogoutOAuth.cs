using System.IO;
using Communication.Wellelor.Model;

namespace Communication.Wellelor.Request.Parser
{
    /// <summary>
    /// The stream is ignored and an empty model is returned.
    /// </summary>
    internal class LogoutOAuth : IParser
    {
        public DataModel Parse(Stream serializedProto)
        {
            return new DataModel();
        }
    }
}
