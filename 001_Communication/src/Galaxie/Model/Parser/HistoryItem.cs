/*
 * Builds a history item from its protobuf form. The tune event id is copied, the start time is
 * parsed only when present, and the event type is mapped through ProtobufUtil.
 */
using System;
using System.Globalization;
using com.cyrodor.galaxie.api.proto;
using Communication.Galaxie.Model;

namespace Communication.Galaxie.Model.Parser {
    internal class HistoryItem
    {
        public virtual Communication.Galaxie.Model.HistoryItem Parse(GHistoryItem proto)
        {
            Communication.Galaxie.Model.HistoryItem model = new Communication.Galaxie.Model.HistoryItem();

            model.TuneEventDetailId = proto.tune_event_detail_unique_id;
            // Without the flag, StartTime keeps its default. The invariant culture makes the text
            // parse the same way under any machine locale.
            if(proto.start_timeSpecified) {
              model.StartTime = Convert.ToDateTime(proto.start_time, CultureInfo.InvariantCulture);
            }
            model.Type = Communication.Galaxie.Request.ProtobufUtil.ToGalaxieEventType(proto.event_type);

            return model;
        }
    }
}
