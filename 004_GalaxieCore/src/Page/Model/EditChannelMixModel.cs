/*
 * Shows the channels of one channel mix as a list of cells and lets the user remove them. The list
 * is filled from the mix manager on resume or retry, and the manager's ChannelMixChanged events
 * keep it in sync. User removals first update the local list and then push the full remaining
 * channel list back through EditMix. Two lists share the state: channelsInMix and channelCells
 * stay aligned index by index and are changed under a lock on channelsInMix, while ItemList is
 * assigned after the lock is released.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Globalization;
using System.Linq;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.List;
using Galaxie.Core.Page.List.Model;
using Galaxie.Core.Resources;
using Galaxie.Core.Service;
using Communication.Galaxie;
using Communication.Segment;
using Communication.Segment.SegmentLogs;
using Stingray.UI.Threading;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Model
{
    public class EditChannelMixModel : ListModel<ICellModel>
    {
        private readonly IMixManager mixManager;
        private readonly ISegmentLogger segmentLogger;
        /// <summary>
        /// Immutable, so each change builds a new list that can be handed to ItemList as a whole.
        /// Entry i is always the cell for channelsInMix[i].
        /// </summary>
        private ImmutableList<ICellModel> channelCells = ImmutableList<ICellModel>.Empty;
        /// <summary>
        /// Also serves as the lock object for every read or write of the two aligned lists.
        /// </summary>
        private IList<Channel> channelsInMix;

        public EditChannelMixModel(
            IUIThreadQueue uiThread,
            IMixManager mixManager,
            ISegmentLogger segmentLogger
            ) : base(uiThread)
        {
            this.mixManager = InstanceHolder.Hold(mixManager);
            this.segmentLogger = InstanceHolder.Hold(segmentLogger);
            // Subscribed for the model's lifetime and removed again in Dispose.
            this.mixManager.ChannelMixChanged += OnChannelMixChanged;
            channelsInMix = new List<Channel>();
        }

        /// <summary>
        /// Reads CurrentMix.Name, so the title is only valid once CurrentMix is set.
        /// </summary>
        public string Title => string.Format(CultureInfo.CurrentCulture, Strings.EditSomethingText, CurrentMix.Name);

        /// <summary>
        /// A null CurrentMix stands for a new, unsaved mix: LoadChannels shows an empty list and
        /// mix events are ignored.
        /// </summary>
        public Channel CurrentMix { get; set; }

        /// <summary>
        /// Logs the clear, empties the local lists, then sends the now empty channel list to the
        /// mix manager.
        /// </summary>
        public void RemoveAllFromMix()
        {
            segmentLogger.Track(new LogChannelMixClearedChannels(
                EditChannelMixFrom.EditChannelMixModel,
                CurrentMix.Id));
            RemoveAllFromCellsList();
            EditMix();
        }

        /// <summary>
        /// Local removal happens before EditMix, so the list sent to the manager no longer holds
        /// the channel. If the channel was not in the mix, the unchanged list is still sent.
        /// </summary>
        public void RemoveFromMix(Channel channelToRemove)
        {
            segmentLogger.Track(new LogChannelMixRemovedChannel(
                EditChannelMixFrom.EditChannelMixModel,
                CurrentMix.Id,
                channelToRemove.Id));
            RemoveFromCellsList(channelToRemove);
            EditMix();          
        }
    
        public override void ResumeTransitionComplete() => LoadChannels();

        public override void Retry()
        {
            base.Retry();
            LoadChannels();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                mixManager.ChannelMixChanged -= OnChannelMixChanged;
                InstanceHolder.Dispose();
            }
        }

        /// <summary>
        /// Duplicates are skipped by Contains, so an event for a channel already shown leaves both
        /// lists and ItemList untouched.
        /// </summary>
        private void AddToCellsList(Channel channelToAdd)
        {
            var needUpate = false;
            lock (channelsInMix)
            {
                if (!channelsInMix.Contains(channelToAdd))
                {
                    channelsInMix.Add(channelToAdd);
                    var channelCell = CreateChannelCell(channelToAdd);
                    channelCells = channelCells.Add(channelCell);
                    needUpate = true;
                }
            }

            // Only assigns ItemList when something changed, which avoids needless list refreshes.
            if (needUpate)
            {
                ItemList = channelCells;
            }
        }

        /// <summary>
        /// Every channel gets the same cell type, and PrimaryAction is left null.
        /// </summary>
        private ICellModel CreateChannelCell(Channel channel)
        {
            return new ChannelCellModel
            {
                ItemType = (int)DataType.Channel5Cell,
                Channel = channel,
                PrimaryAction = null
            };
        }

        /// <summary>
        /// Copies the channels under the lock so the manager receives a snapshot that later
        /// event-driven edits cannot change.
        /// </summary>
        private void EditMix()
        {
            List<Channel> newList;
            lock (channelsInMix)
            {
                newList = new List<Channel>(channelsInMix);
            }

            mixManager.EditChannelsInMix(newList, CurrentMix);
        }

        private void LoadChannels()
        {
            Status = LoadingStatus.Loading;

            // A new mix has no channels in it, don't even bother to ask the server
            if (CurrentMix != null)
            {
                var listOfCells = new List<ICellModel>();
                // The mix manager returns the channels directly, with no promise, so the list is
                // rebuilt in this call.
                var list = mixManager.GetChannelsInMix(CurrentMix);
                lock (channelsInMix)
                {
                    // Both lists are rebuilt from the same source, which restores the index
                    // alignment that RemoveFromCellsList relies on.
                    channelsInMix = list.ToList();
                    listOfCells.AddRange(channelsInMix.Select(CreateChannelCell));
                    channelCells = listOfCells.ToImmutableList();
                }
                ItemList = channelCells;
            }
            else
            {
                ItemList = ImmutableList<ICellModel>.Empty;
            }
        }

        /// <summary>
        /// Only AddToMix and RemoveFromMix change the list. Other action types, and events for
        /// other mix ids, are ignored.
        /// </summary>
        private void OnChannelMixChanged(object sender, MixEventArgs mixEventArgs)
        {
            // Events arriving while CurrentMix is null (a new mix) are ignored.
            if (CurrentMix != null && mixEventArgs.ChannelMix.Mix.Id == CurrentMix.Id)
            {
                switch (mixEventArgs.ActionType)
                {
                    case ActionTypeOnMix.AddToMix:
                        AddToCellsList(mixEventArgs.Channel);
                        break;
                    case ActionTypeOnMix.RemoveFromMix:
                        RemoveFromCellsList(mixEventArgs.Channel);
                        break;
                }
            }
        }

        /// <summary>
        /// Returns without touching ItemList when the mix is already empty.
        /// </summary>
        private void RemoveAllFromCellsList()
        {
            var needUpate = false;
            lock (channelsInMix)
            {
                if (channelsInMix.Count != 0)
                {
                    channelsInMix.Clear();
                    channelCells = ImmutableList<ICellModel>.Empty;
                    needUpate = true;
                }
            }

            if (needUpate)
            {
                ItemList = channelCells;
            }
        }

        private void RemoveFromCellsList(Channel channelToRemove)
        {
            var needToUpdate = false;
            lock (channelsInMix)
            {
                // The index found in channelsInMix is reused for channelCells because both lists
                // are aligned. Example: with [A, B, C], removing B gives index 1, and both lists
                // drop entry 1, leaving [A, C].
                var index = channelsInMix.IndexOf(channelToRemove);
                if (index != -1)
                {
                    channelsInMix.RemoveAt(index);
                    channelCells = channelCells.RemoveAt(index);
                    needToUpdate = true;
                }
            }

            if (needToUpdate)
            {
                ItemList = channelCells;
            }
        }
    }
}
