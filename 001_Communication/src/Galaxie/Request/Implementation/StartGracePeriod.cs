/*
 * Builds the request that starts a grace period for the given Operator, sending the session token
 * and asking for the profile list and profile info with the answer.
 */
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Starts the grace period with a provider; the answer is the new session.
    /// </summary>
    internal class StartGracePeriod : BaseRequest
    {
        public virtual string Operator { private get; set; }

        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override string Path => "StartGracePeriod";

        public override SequentialType SequentialType => Request.SequentialType.Session;

        public override ProtoBuf.IExtensible GetData()
        {
            // get_profile_list and the PROFILE_INFO option are set on every call, whatever the
            // caller set.
            var proto = new GalaxieApi.StartGracePeriodRequest
            {
                session_token = Token,
                operator_id = Operator,
                get_profile_list = true
            };
            proto.data_option.Add(GalaxieApi.GDataOption.Enum.PROFILE_INFO);
            return proto;
        }
    }
}
