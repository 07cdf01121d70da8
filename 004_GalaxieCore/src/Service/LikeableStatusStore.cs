/*
 * Holds a queue of pending like-status changes for each likeable object and uses the newest value
 * in each queue to lay local state over data from elsewhere. Push appends to the queue; Peek and
 * Pop read from its front in first-in, first-out order; Remove and ClearStore drop queues.
 * SynchISetLikeableWithLocalValue matches entries by Id and LikeableType rather than by key, so
 * another object for the same item gets the latest queued status. SynchWithLocalValue edits a
 * paginated list in place, inserting or removing items so it reflects the queued statuses.
 */
using Communication.Galaxie;
using System;
using System.Collections.Generic;
using System.Linq;
using Model = Communication.Galaxie.Model;

namespace Galaxie.Core.Service
{
    internal class LikeableStatusStore : ILikeableStatusStore, IDisposable
    {
        /// <summary>
        /// Keys use the likeable's own equality in Push, Peek, Pop and Remove, whereas the sync
        /// methods compare Id and LikeableType.
        /// </summary>
        private readonly Dictionary<Data.Model.ISetLikeable, List<LikeStatusPair>> localLikeValueHashTable = new Dictionary<Data.Model.ISetLikeable, List<LikeStatusPair>>();

        public void ClearStore()
        {
            localLikeValueHashTable.Clear();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public bool HasQueuedStatus(Data.Model.ISetLikeable likeable)
        {
            // A key whose list has been emptied by Pop stays in the dictionary, and this returns
            // false for it.
            return localLikeValueHashTable.TryGetValue(likeable, out List<LikeStatusPair> statuses) && statuses.Count > 0;
        }

        public LikeStatusPair Peek(Data.Model.ISetLikeable likeable)
        {
            if (localLikeValueHashTable.TryGetValue(likeable, out List<LikeStatusPair> statuses))
            {
                // The front of the list is the oldest status pushed for this likeable.
                return statuses.First();
            }

            throw new InvalidOperationException("No status to peek.");
        }

        public LikeStatusPair Pop(Data.Model.ISetLikeable likeable)
        {
            if (localLikeValueHashTable.TryGetValue(likeable, out List<LikeStatusPair> statuses))
            {
                LikeStatusPair status = statuses.First();
                // The emptied or shortened list stays stored under its key.
                statuses.RemoveAt(0);
                return status;
            }

            throw new InvalidOperationException("No status to pop.");
        }

        public void Push(Data.Model.ISetLikeable likeable, LikeStatusPair status)
        {
            if (!localLikeValueHashTable.TryGetValue(likeable, out List<LikeStatusPair> statuses))
            {
                // On the first push for a likeable, its list is created and stored, so later
                // pushes append to the same list.
                localLikeValueHashTable[likeable] = statuses = new List<LikeStatusPair>();
            }

            statuses.Add(status);
        }

        public void Remove(Data.Model.ISetLikeable setLikeable)
        {
            localLikeValueHashTable.Remove(setLikeable);
        }

        public bool SynchISetLikeableWithLocalValue(Data.Model.ISetLikeable likeable)
        {
            foreach (KeyValuePair<Data.Model.ISetLikeable, List<LikeStatusPair>> entry in localLikeValueHashTable)
            {
                Data.Model.ISetLikeable setLikeable = entry.Key;
                // Matching by Id and type lets a freshly loaded object pick up statuses queued
                // under a different instance; the first match with a non-empty queue decides.
                if (likeable.Id == setLikeable.Id && likeable.LikeableType == setLikeable.LikeableType)
                {
                    List<LikeStatusPair> status = entry.Value;
                    if (status.Count > 0)
                    {
                        // The last element is the newest push, so the most recent local change
                        // wins over older queued ones.
                        var newStatus = status[status.Count - 1].NewValue;
                        likeable.LikeStatus = newStatus;
                        return true;
                    }
                }
            }
            return false;
        }

        public void SynchWithLocalValue(LikeableType type, LikeStatus status, Model.PaginatedList paginatedList, bool removeOnly)
        {
            foreach (var pair in localLikeValueHashTable)
            {
                Data.Model.ISetLikeable likeable = pair.Key;
                List<LikeStatusPair> list = pair.Value;
                if (list.Count == 0)
                {
                    continue;
                }

                var lastStatus = list[list.Count - 1].NewValue;
                // SingleOrDefault throws if the list holds more than one item with this Id and
                // data type.
                var itemToRemove = paginatedList.Items.SingleOrDefault(pli => pli.Id == likeable.Id && pli.DataType == ToDataType(type));

                // Example: for type Song and status Liked, a queued song whose newest value is
                // Liked and which is missing from the list gets inserted, unless removeOnly is
                // set; a queued song whose newest value is Banned and which is in the list gets
                // removed.
                if (status == lastStatus && likeable.LikeableType == type)
                {
                    if (!removeOnly && itemToRemove == null)
                    {
                        // Add in list
                        Model.DataModel dataModel = null;
                        switch (type)
                        {
                            case LikeableType.Artist:
                                dataModel = new Model.Artist { Id = likeable.Id };
                                break;

                            case LikeableType.Channel:
                                dataModel = new Model.Channel { Id = likeable.Id };
                                break;

                            case LikeableType.Song:
                                dataModel = new Model.Track { Id = likeable.Id };
                                break;
                        }
                        // The inserted item carries only the Id, with no other data.
                        var item = new Model.PaginatedListItem { Data = dataModel };
                        // Inserting at index 0 puts locally added items at the top of the list.
                        paginatedList.Items.Insert(0, item);
                    }
                }
                else if (itemToRemove != null)
                {
                    paginatedList.Items.Remove(itemToRemove);
                }
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                localLikeValueHashTable?.Clear();
            }
        }

        private static DataType ToDataType(LikeableType type)
        {
            // Types that match no case map to Channel.
            DataType dataType = DataType.Channel;
            switch (type)
            {
                case LikeableType.Artist:
                    dataType = DataType.Artist;
                    break;

                case LikeableType.Channel:
                    dataType = DataType.Channel;
                    break;

                case LikeableType.Song:
                    dataType = DataType.Song;
                    break;
            }
            return dataType;
        }
    }
}
