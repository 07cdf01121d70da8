/*
 * Builds the request for the user's account at one store, sending the session token and the store,
 * converted from StoreType to its protobuf value by ProtobufUtil.
 */
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Asks for the user's account at a store.
    /// </summary>
    internal class GetStoreAccount : BaseRequest
    {
        /// <summary>
        /// Holds the enum's zero value if never set, and that value is what gets converted and
        /// sent.
        /// </summary>
        public virtual StoreType Store { private get; set; }

        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override string Path => "GetStoreAccount";

        public override SequentialType SequentialType => Request.SequentialType.NotSequential;

        public override ProtoBuf.IExtensible GetData()
        {
            var proto = new GalaxieApi.GetStoreAccountRequest
            {
                session_token = Token,
                store = ProtobufUtil.ToProtoStore(Store)
            };
            return proto;
        }
    }
}
