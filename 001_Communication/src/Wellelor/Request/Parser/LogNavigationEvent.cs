/*
 * Ignores the response stream entirely and returns a new empty DataModel. Nothing is read or
 * deserialized.
 */
using System.IO;
using Communication.Galaxie.Model;

namespace Communication.Galaxie.Request.Parser
{
    internal class LogNavigationEvent : IParser
    {
        public DataModel Parse(Stream serializedProto)
        {
            return new DataModel();
        }
    }
}
