/*
 * The four carousel slots, from the previous track through the one after next.
 */
namespace Galaxie.Core.Page.View.Player
{
    public enum CarouselTrackPosition
    {
        Previous,
        Current,
        Next,
        NextNext
    }
}
