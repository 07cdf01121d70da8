/*
 * Turns a protobuf playlist into a TrackLineup. Entries from previous_item go into PreviousTracks
 * and entries from item go into NextTracks, each list in received order, using one shared
 * TunableTrack parser.
 */
using System.Collections.Generic;
using com.cyrodor.galaxie.api.proto;
using Communication.Galaxie.Model;

namespace Communication.Galaxie.Model.Parser {
    internal class Playlist
    {
        public virtual TrackLineup Parse(GPlaylist proto)
        {
            TrackLineup result = new TrackLineup();
            TunableTrack parser = new TunableTrack();
            IList<Communication.Galaxie.Model.TunableTrack> previousTracks = result.PreviousTracks;
            // Previous tracks are filled first. The two lists are kept apart, and no entry moves
            // between them.
            foreach (GPlaylistItem previousItem in proto.previous_item)
            {
                previousTracks.Add(parser.Parse(previousItem));
            }
            IList<Communication.Galaxie.Model.TunableTrack> nextTracks = result.NextTracks;
            foreach (GPlaylistItem item in proto.item)
            {
                nextTracks.Add(parser.Parse(item));
            }
            return result;
        }
    }
}
