/*
 * Holds a context's old and new like status together with whether that context is playing.
 */
using Communication.Galaxie;
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Service
{
    internal class LikeStatusPair
    {
        public string ContextId { get; set; }

        public bool IsPlaying { get; set; }

        public LikeStatus NewValue { get; set; }

        public LikeStatus OldValue { get; set; }
    }
}
