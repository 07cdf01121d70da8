/*
 * Builds the store-products request body from the session token and the store that ProtobufUtil
 * derives from Platform. The caller sets Platform before the request is sent, and only GetData
 * reads it back.
 */
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Asks for the products the platform's store sells, with their trials.
    /// </summary>
    internal class GetStoreAvailableProductsRequest : BaseRequest
    {
        /// <summary>
        /// The private getter makes this write-only from outside, so a caller that forgets to set
        /// it sends the PlatformType default.
        /// </summary>
        public virtual PlatformType Platform { private get; set; }

        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override string Path => "GetStoreAvailableProductsWithTrials";

        public override SequentialType SequentialType => Request.SequentialType.NotSequential;

        public override ProtoBuf.IExtensible GetData()
        {
            var proto = new GalaxieApi.GetStoreAvailableProductsWithTrialsRequest
            {
                session_token = Token,
                store = ProtobufUtil.ToProtoStore(Platform)
            };
            return proto;
        }
    }
}
