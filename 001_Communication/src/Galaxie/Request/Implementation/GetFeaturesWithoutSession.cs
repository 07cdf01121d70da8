using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Asks for the features available before a session exists. The request message has no
    /// field for the client IP and network name, so they are not sent.
    /// </summary>
    internal class GetFeaturesWithoutSession : BaseRequest
    {
        public string ClientIPAdress { get; set; }
        public string MobileNetworkName { get; set; }

        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override bool IsSessionDependant => false;

        public override string Path => "GetFeaturesWithoutSession";

        public override SequentialType SequentialType => Request.SequentialType.NotSequential;

        public override ProtoBuf.IExtensible GetData()
        {
            var proto = new GalaxieApi.GetFeaturesWithoutSessionRequest
            {
                request_context = new GalaxieApi.GRequestContext()
            };
            return proto;
        }
    }
}
