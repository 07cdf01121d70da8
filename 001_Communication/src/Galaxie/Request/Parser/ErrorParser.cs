using System.IO;
using com.cyrodor.galaxie.api.proto;
using ProtoBuf;

namespace Communication.Galaxie.Request.Parser
{
    using Communication.Galaxie.Model;
    using Communication.Galaxie.Model.Parser;

    /// <summary>
    /// Reads an ErrorResponse, the body the server sends with the Protobuf-Class: ErrorResponse
    /// header, into the Error the callers read. An invalid channel error keeps the channel ids.
    /// </summary>
    class ErrorParser
    {
        public Error Parse(Stream serializedProto)
        {
            var response = Serializer.Deserialize<ErrorResponse>(serializedProto);
            var proto = response.error;
            if (proto.type == GError.Type.Enum.ERROR_INVALID_CHANNEL_ID)
            {
                return new Model.Parser.InvalidChannelError().Parse(proto);
            }
            return new BaseError().Parse(proto);
        }
    }
}
