/*
 * Turns a serialized protobuf stream into a DataModel result.
 */
using System.IO;
using Communication.Galaxie.Model;

namespace Communication.Galaxie.Request.Parser
{
    public interface IParser
    {
        DataModel Parse(Stream serializedProto);
    }
}
