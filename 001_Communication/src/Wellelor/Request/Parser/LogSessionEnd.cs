/*
 * Leaves the stream untouched and returns a fresh empty DataModel. No deserialization takes place.
 */
using System.IO;
using Communication.Galaxie.Model;

namespace Communication.Galaxie.Request.Parser
{
    internal class LogSessionEnd : IParser
    {
        public DataModel Parse(Stream serializedProto)
        {
            return new DataModel();
        }
    }
}
