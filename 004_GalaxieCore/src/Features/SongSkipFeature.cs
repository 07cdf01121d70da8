/*
 * Feature whose Key is SONG_SKIP, described as telling whether the user can skip songs.
 */
using System.ComponentModel;

namespace Galaxie.Core.Features
{
    public class SongSkipFeature : BaseFeature
    {
        public override string Description => "Feature telling if ther user can skip songs";
        public override string Key => "SONG_SKIP";
    }
}
