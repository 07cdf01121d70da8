/*
 * Abstract base for requests queued through the request manager. Each subclass supplies its
 * exclusivity, path, sequential type and a protobuf-extensible payload from GetData. Retry count,
 * retry type (defaulting to All), token and session dependence are carried alongside it as
 * settable or overridable values.
 */
using ProtoBuf;

namespace Communication.Galaxie.Request
{
    public abstract class BaseRequest
    {
        public static readonly int BASE_RETRY_DELAY = 100;
        public static readonly int MAX_RETRY = 5;
        public static readonly int MAX_RETRY_DELAY = 5000;

        public abstract Exclusivity Exclusivity { get; }

        public abstract string Path { get; }

        public abstract SequentialType SequentialType { get; }

        public int RetryCount { get; set; }

        public RetryType RetryType { get; set; } = RetryType.All;

        public string Token { get; set; }

        /// <summary>
        /// Returns true only for SequentialType.Setlike; every other sequential type yields false.
        /// </summary>
        public static bool CanContinueOnSequenceFail(SequentialType type)
        {
            return SequentialType.Setlike == type;
        }
        public virtual bool IsSessionDependant { get; } = true;

        public abstract IExtensible GetData();
    }
}
