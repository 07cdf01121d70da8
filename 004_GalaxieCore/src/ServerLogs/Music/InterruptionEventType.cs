/*
 * The three playback interruption events: interrupted, resumed and force stopped.
 */
namespace Galaxie.Core.ServerLogs.Music
{
    public enum InterruptionEventType
    {
        Interrupted,
        Resumed,
        ForceStopped
    }
}
