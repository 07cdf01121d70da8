/*
 * Reasons playback was interrupted; None is zero, so a default value means no reason.
 */
namespace Galaxie.Core.ServerLogs.Music
{
    public enum InterruptionReason
    {
        None = 0,
        NoInternetConnection,
        AudioControllerError,
        GetChannelError,
        LoadChannelError,
        LineupControllerError
    }
}
