/*
 * Builds the server info request, which needs no session: IsSessionDependant is false and GetData
 * returns an empty message, so the request carries no token or options at all.
 */
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Asks for the server version, environment and clock.
    /// </summary>
    internal class GetServerInfo : BaseRequest
    {
        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override bool IsSessionDependant => false;

        public override string Path => "GetServerInfo";

        public override SequentialType SequentialType => Request.SequentialType.NotSequential;

        public override ProtoBuf.IExtensible GetData()
        {
            return new GalaxieApi.GetServerInfoRequest();
        }
    }
}
