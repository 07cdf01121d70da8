/*
 * Builds the current playing details from their protobuf form. The playlist is parsed into a track
 * lineup and the channel into a model channel, each only when present.
 */
using com.cyrodor.galaxie.api.proto;
using Communication.Galaxie.Model;

namespace Communication.Galaxie.Model.Parser {
    internal class PlayingDetails
    {
        public virtual global::Communication.Galaxie.Model.PlayingDetails Parse(GPlayingDetails proto)
        {
            Playlist playlistParser = new Playlist();

            global::Communication.Galaxie.Model.PlayingDetails playingDetails = new global::Communication.Galaxie.Model.PlayingDetails();
            // A missing part leaves its property unset instead of being passed to the nested
            // parser.
            if (proto.playlist != null)
                playingDetails.Playlist = playlistParser.Parse(proto.playlist);
            if (proto.channel != null)
                playingDetails.Channel = new Channel().Parse(proto.channel);

            return playingDetails;
        }
    }
}
