/*
 * Feature whose Key is BLOCK_LIKE_TRACK_ARTIST_ACTION; its sense is inverted, so when it is on the
 * user cannot like tracks or artists.
 */
using System.ComponentModel;

namespace Galaxie.Core.Features
{
    public class LikeTrackArtistBlockFeature : BaseFeature
    {
        public override string Description => "Feature telling if ther user can like tracks or artists. Careful! If ON the user CAN'T like tracks or artists";
        public override string Key => "BLOCK_LIKE_TRACK_ARTIST_ACTION";
    }
}
