/*
 * The shared base for response parsers. Parse(Stream) deserializes the stream into TResponse with
 * protobuf-net, logs a text form of the message, and then passes it to the subclass's typed Parse.
 */
using System.IO;
using Communication.Galaxie.Model;
using Communication.Galaxie.Model.Parser;
using Communication.Galaxie.Request.Parser;
using ProtoBuf;
using Stingray.UI.Logging;

namespace Communication.Parser
{
    internal abstract class ProtoParser<TResponse> : IParser where TResponse : IExtensible
    {
        public DataModel Parse(Stream serializedProto)
        {
            var response = Serializer.Deserialize<TResponse>(serializedProto);
            
            // Logging happens before the subclass mapping, so the deserialized response is
            // recorded even if the mapping throws afterwards.
            Logs.Info(ProtobufUtilImpl.ToStringFormat(response), "wellelor_communication");

            return Parse(response);
        }

        protected abstract DataModel Parse(TResponse response);
    }
}
