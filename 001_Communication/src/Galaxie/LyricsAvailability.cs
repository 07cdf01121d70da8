/*
 * Lyrics states, with Available at 0 and the rest following as 1 to 4.
 */
namespace Communication.Galaxie
{
    public enum LyricsAvailability
    {
        Available = 0,
        Instrumental,
        Unavailable,
        NotViewable,
        InternalError
    }
}
