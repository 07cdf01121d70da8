/*
 * Internal store of queued like statuses per likeable object, with push, peek, pop and remove. It
 * can also sync a single likeable, or a paginated list of one type and status, with the local
 * values.
 */
using Galaxie.Core.Data.Model;
using Communication.Galaxie.Model;
using Communication.Galaxie;

namespace Galaxie.Core.Service
{
    interface ILikeableStatusStore
    {
        void ClearStore();

        bool HasQueuedStatus(ISetLikeable likeable);

        LikeStatusPair Peek(ISetLikeable likeable);

        LikeStatusPair Pop(ISetLikeable likeable);

        void Push(ISetLikeable likeable, LikeStatusPair status);

        void Remove(ISetLikeable setLikeable);

        bool SynchISetLikeableWithLocalValue(ISetLikeable likeable);

        /// <summary>
        /// removeOnly defaults to false.
        /// </summary>
        void SynchWithLocalValue(LikeableType type, LikeStatus status, Communication.Galaxie.Model.PaginatedList paginatedList, bool removeOnly = false);
    }
}
