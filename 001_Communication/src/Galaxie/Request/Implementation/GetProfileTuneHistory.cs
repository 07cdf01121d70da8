/*
 * Builds a paged request for the profile's listening history. The paging option and three flags
 * are copied beside the session token, then each event type the caller has added to EventTypes is
 * converted into a filter entry.
 */
using System.Collections.Generic;
using Communication.Galaxie.Model;
using Communication.Galaxie.Request.Parameters;
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Asks for a page of the profile's listening history, filtered by event type.
    /// </summary>
    internal class GetProfileTuneHistory : BaseRequest
    {
        public GetProfileTuneHistory()
        {
            EventTypes = new List<HistoryItem.EventType>();
        }

        public virtual PaginatedListOption Option { private get; set; }
        public virtual bool UniqueTunes { private get; set; }
        public virtual bool AggregateTunes { private get; set; }
        public virtual bool FilterEmptyDetails { private get; set; }
        /// <summary>
        /// Get-only and created empty in the constructor; callers add event types to it, and an
        /// empty list sends no event_type_filter entries.
        /// </summary>
        public virtual IList<HistoryItem.EventType> EventTypes { get; }

        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override string Path => "GetProfileTuneHistory";

        public override SequentialType SequentialType => Request.SequentialType.NotSequential;

        public override ProtoBuf.IExtensible GetData()
        {
            var proto = new GalaxieApi.GetProfileTuneHistoryRequest
            {
                session_token = Token,
                param = ProtobufUtil.ToProtoParam(Option),
                unique_tunes = UniqueTunes,
                aggregate_tunes = AggregateTunes,
                filter_empty_details = FilterEmptyDetails
            };
            // Order is kept and duplicates are sent; for example, the same type added twice gives
            // two filter entries.
            foreach (var eventType in EventTypes)
            {
                proto.event_type_filter.Add(ProtobufUtil.ToProtoEventType(eventType));
            }
            return proto;
        }
    }
}
