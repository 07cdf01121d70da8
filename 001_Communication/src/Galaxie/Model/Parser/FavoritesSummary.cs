/*
 * Maps the six liked and banned counters of a favorites summary onto a new model. The protobuf
 * song counts become the model's track counts, while the artist and channel counts keep their
 * names.
 */
using Communication.Galaxie.Model;
using com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Model.Parser {
    internal class FavoritesSummary
    {
        public virtual Communication.Galaxie.Model.FavoritesSummary Parse(GFavoritesSummary proto)
        {
            return new Communication.Galaxie.Model.FavoritesSummary()
            {
                BannedArtistCount = proto.banned_artist_count,
                BannedChannelCount = proto.banned_channel_count,
                BannedTrackCount = proto.banned_song_count,
                LikedArtistCount = proto.liked_artist_count,
                LikedChannelCount = proto.liked_channel_count,
                LikedTrackCount = proto.liked_song_count
            };
        }
    }
}
