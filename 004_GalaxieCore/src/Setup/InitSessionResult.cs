/*
 * Carries the outcome of setting up a session as a result code plus an optional error that
 * defaults to null.
 */
using Communication.Galaxie.Model;

namespace Galaxie.Core.Setup
{
    public class InitSessionResult
    {
        public InitSessionResult(ResultType result, Error error = null)
        {
            Result = result;
            Error = error;
        }

        public Error Error { get; }
        public ResultType Result { get; }

        public enum ResultType
        {
            Success,
            /// <summary>
            /// Succeed and Retry are aliases: Success and Succeed are both 0, and Canceled and
            /// Retry are both 1.
            /// </summary>
            Succeed = Success,
            Canceled,
            Retry = Canceled,
            TooManySession,
            PinRevoked,
            // The user has no session left and must log on again.
            NoValidSession,
            LogoutUser,
            Error
        }
    }
}
