/*
 * The two track fetcher errors that are logged: a received item count mismatch and a duplicate
 * track position.
 */
namespace Galaxie.Core.ServerLogs.ErrorLogger
{
    public enum LogTrackFetcherErrorType
    {
        ReceivedItemCountMismatch,
        DuplicateTrackPosition
    }
}
