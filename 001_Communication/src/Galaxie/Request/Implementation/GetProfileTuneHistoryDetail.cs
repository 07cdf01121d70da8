/*
 * Builds a paged request for the details behind one listening event: the event's detail id and the
 * paging option go in beside the session token.
 */
using Communication.Galaxie.Request.Parameters;
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Asks for a page of the details of one listening event.
    /// </summary>
    internal class GetProfileTuneHistoryDetail : BaseRequest
    {
        /// <summary>
        /// Copied unchanged into tune_event_detail_uniqueId; no check is made that it is set, so an
        /// unset id is sent as null.
        /// </summary>
        public virtual string TuneEventDetailUniqueId { private get; set; }
        /// <summary>
        /// Converted by ProtobufUtil into the message's param field.
        /// </summary>
        public virtual PaginatedListOption Option { private get; set; }

        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override string Path => "GetProfileTuneHistoryDetail";

        public override SequentialType SequentialType => Request.SequentialType.NotSequential;

        public override ProtoBuf.IExtensible GetData()
        {
            var proto = new GalaxieApi.GetProfileTuneHistoryDetailRequest
            {
                session_token = Token,
                tune_event_detail_uniqueId = TuneEventDetailUniqueId,
                param = ProtobufUtil.ToProtoParam(Option)
            };
            return proto;
        }
    }
}
