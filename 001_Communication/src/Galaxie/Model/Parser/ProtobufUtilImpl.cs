using Newtonsoft.Json;
using ProtoBuf;

namespace Communication.Galaxie.Model.Parser
{
    /// <summary>
    /// Writes a protobuf message as one line of JSON for the logs.
    /// </summary>
    public static class ProtobufUtilImpl
    {
        private static readonly JsonSerializerSettings SETTINGS = new JsonSerializerSettings
        {
            NullValueHandling = NullValueHandling.Ignore,
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore
        };

        public static string ToStringFormat(this IExtensible proto)
        {
            if (proto == null)
            {
                return "null";
            }
            return proto.GetType().Name + " " + JsonConvert.SerializeObject(proto, SETTINGS);
        }
    }
}
