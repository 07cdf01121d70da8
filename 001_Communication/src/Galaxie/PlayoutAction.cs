/*
 * Playout actions: implicit 0 to 2, then explicit 3 to 5.
 */
namespace Communication.Galaxie
{
    public enum PlayoutAction
    {
        Played = 0,
        Stopped,
        Completed,
        Play = 3,
        PlayOrStop = 4,
        Stop = 5
    }
}
