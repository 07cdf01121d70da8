using Communication.Galaxie.Model;

namespace Galaxie.Core.Setup
{
    /// <summary>
    /// Outcome of starting a session. Error is null unless the caller passes one, even when Result
    /// is Error.
    /// </summary>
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
            Canceled,
            TooManySession,
            PinRevoked,
            Error
        }
    }
}
