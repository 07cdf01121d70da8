/*
 * Builds the request that starts a trial from the current session, sending the client's clock as
 * text and always asking for the profile list and profile info with the answer.
 */
using System;
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Starts the trial; the answer is the new session.
    /// </summary>
    internal class StartStingrayTrial : BaseRequest
    {
        public virtual DateTime ClientTime { private get; set; }

        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override string Path => "StartStingrayTrial";

        public override SequentialType SequentialType => Request.SequentialType.Session;

        public override ProtoBuf.IExtensible GetData()
        {
            // ToProtoTime writes ClientTime as stored, without a zone, so the caller decides
            // whether it holds local time.
            var proto = new GalaxieApi.StartStingrayTrialRequest
            {
                session_token = Token,
                client_time = ProtobufUtil.ToProtoTime(ClientTime),
                get_profile_list = true
            };
            proto.data_option.Add(GalaxieApi.GDataOption.Enum.PROFILE_INFO);
            return proto;
        }
    }
}
