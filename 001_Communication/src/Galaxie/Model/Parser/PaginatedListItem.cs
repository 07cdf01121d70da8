/*
 * Converts one paginated list entry according to its type. The type picks which protobuf field
 * holds the payload and which parser reads it, and the result goes into Data. A history record
 * goes into History only for the two event-bearing types; types that carry nothing parsed here
 * leave both properties null.
 */
using System;
using com.cyrodor.galaxie.api.proto;
using Communication.Galaxie.Model;

namespace Communication.Galaxie.Model.Parser {
    internal class PaginatedListItem
    {
        public virtual Communication.Galaxie.Model.PaginatedListItem Parse(GPaginatedListItem proto)
        {
            Communication.Galaxie.Model.PaginatedListItem model = new Communication.Galaxie.Model.PaginatedListItem();
            // Both values start as null. Any type not matched below, or matched without a parser,
            // yields an item with null Data and null History.
            Communication.Galaxie.Model.DataModel dataModel = null;
            Communication.Galaxie.Model.HistoryItem historyModel = null;
            switch (proto.type)
            {
                case GPaginatedListItem.Type.Enum.TRACK_WITH_EVENT:
                    historyModel = new HistoryItem().Parse(proto.history_item);
                    dataModel = new Track().Parse(proto.song);
                    break;
                // Here the parsed event type, not the list item type, picks the payload. For
                // example, an event mapped to TuneArtist gives History plus Data parsed from
                // proto.artist. An event type not listed below gives History with Data left null.
                case GPaginatedListItem.Type.Enum.CHANNEL_WITH_EVENT:
                    historyModel = new HistoryItem().Parse(proto.history_item);
                    switch(historyModel.Type) {
                        case Communication.Galaxie.Model.HistoryItem.EventType
                .TuneChannel:
                        case Communication.Galaxie.Model.HistoryItem.EventType.TuneVibeChannel:
                            dataModel = new Channel().Parse(proto.channel);
                        break;
                        case Communication.Galaxie.Model.HistoryItem.EventType.TuneArtist:
                            dataModel = new Artist().Parse(proto.artist);
                        break;
                        case Communication.Galaxie.Model.HistoryItem.EventType.PlayTrack:
                            dataModel = new Track().Parse(proto.song);
                        break;
                    }
                    break;
                case GPaginatedListItem.Type.Enum.TRACK:
                    dataModel = new Track().Parse(proto.song);
                    break;
                // Plain channels, mix source channels and recently played items all read
                // proto.channel with the Channel parser.
                case GPaginatedListItem.Type.Enum.CHANNEL:
                case GPaginatedListItem.Type.Enum.MIX_SOURCE_CHANNEL:
                case GPaginatedListItem.Type.Enum.RECENTLY_PLAYED_ITEM:
                    dataModel = new Channel().Parse(proto.channel);
                    break;
                case GPaginatedListItem.Type.Enum.ARTIST:
                    dataModel = new Artist().Parse(proto.artist);
                    break;
                case GPaginatedListItem.Type.Enum.ALBUM:
                    dataModel = new Album().Parse(proto.album);
                    break;
                case GPaginatedListItem.Type.Enum.VIBE_TAG:
                    dataModel = new ChannelFilterTag().Parse(proto.vibeTag);
                    break;
                case GPaginatedListItem.Type.Enum.RECOMMENDATION_LIST:
                    dataModel = new RecommendationList().Parse(proto.recommendation_list);
                    break;
                // These podcast, user playlist and recently played show or program types are
                // accepted but produce no data, so Data and History stay null.
                case GPaginatedListItem.Type.Enum.PODCAST_PROGRAM:
                    break;
                case GPaginatedListItem.Type.Enum.PODCAST_SHOW:
                    break;
                case GPaginatedListItem.Type.Enum.USER_DEFINED_PLAYLIST:
                    break;
                case GPaginatedListItem.Type.Enum.RECENTLY_PLAYED_SHOW:
                    break;
                case GPaginatedListItem.Type.Enum.RECENTLY_PLAYED_PROGRAM:
                    break;
            }
            model.History = historyModel;
            model.Data = dataModel;
            return model;
        }
    }
}
