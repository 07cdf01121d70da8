/*
 * Keeps the current profile's channel mixes in a MixManagerData snapshot and mirrors each edit to
 * the server through mixQuery. An edit first changes the local snapshot under a lock on that
 * snapshot, then sends the full id list of the mix. On success ChannelMixChanged is raised; on
 * error the local change is undone. A profile change marks the old snapshot disposed and starts a
 * new one, so callbacks still pending for the old profile see IsDisposed and finish without
 * touching it. GetData lets mixManagerInitializer fill a snapshot lazily before each operation.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Galaxie.Core.Data.Model;
using Stingray.UI.Utils;
using Channel = Galaxie.Core.Data.Model.Channel;
using ChannelMix = Galaxie.Core.Data.Model.ChannelMix;

namespace Galaxie.Core.Service {
    internal class MixManager : IMixManager, IDisposable {
        /// <summary>
        /// Cap on channels per mix, checked locally in AddChannelToMix before any request; the
        /// server can still answer MIX_FULL.
        /// </summary>
        private const int MIX_MAX_CAPACITY = 10;
        private readonly IMixManagerInitializer mixManagerInitializer;
        private readonly InstanceHolder instanceHolder;
        private readonly IProfileManager profileManager;
        private readonly IMixQuery mixQuery;
        /// <summary>
        /// Replaced rather than cleared on each profile change; each operation takes its own
        /// reference through GetData and locks that instance.
        /// </summary>
        private MixManagerData currentMixManagerData = new MixManagerData();
        /// <summary>
        /// Starts as an empty handler so Invoke needs no null check; Dispose resets it to this form
        /// to drop every subscriber.
        /// </summary>
        private EventHandler<MixEventArgs> channelMixChanged = (a, b) => { };

        public MixManager (IMixManagerInitializer mixManagerInitializer, IMixQuery mixQuery,
            IProfileManager profileManager) {
            instanceHolder = new InstanceHolder();
            this.profileManager = instanceHolder.Hold(profileManager);
            this.mixManagerInitializer = instanceHolder.Hold(mixManagerInitializer);
            this.mixQuery = instanceHolder.Hold(mixQuery);
            profileManager.Profiles.PropertyChanged += ProfilePropertyChanged;
            // Loads mixes for the profile that is current at construction; with no profile the
            // snapshot stays empty.
            UpdateMixerOnProfileChanged(profileManager.Profiles.CurrentProfile?.Id);
        }

        public event EventHandler<MixEventArgs> ChannelMixChanged {
            add {
                //We don't want the same delegate twice
                if (!channelMixChanged.GetInvocationList().Contains(value)) {
                    channelMixChanged += value;
                }
            }
            remove { channelMixChanged -= value; }
        }

        public Task<AddChannelToMixResult> AddChannelToMix (Channel channelToAdd, Channel channelMix) {
            // The reference is held for the whole call, so the callbacks below check and undo
            // changes on the snapshot the edit was made on, even if a profile switch has since
            // replaced it.
            var mixAndData = GetData();

            var tcs = new TaskCompletionSource<AddChannelToMixResult>();
            ChannelMix mixData;
            lock (mixAndData) {
                mixData = mixAndData.GetMixByChannel(channelMix);

                if (mixData == null) {
                    tcs.TrySetResult(AddChannelToMixResult.InvalidMix);
                    return tcs.Task;
                }
                // Compares for equality with the cap: a mix that already has 10 channels is
                // refused as MixFull, and nothing is sent to the server.
                if (mixData.MixedChannels.Count == MIX_MAX_CAPACITY) {
                    channelMixChanged.Invoke(this, new MixEventArgs { ActionType = ActionTypeOnMix.DUPLICATE_ERROR});
                    tcs.TrySetResult(AddChannelToMixResult.MixFull);
                    return tcs.Task;
                }
                // Added before the request, so the ids sent below include the new channel; it is
                // taken out again in OnOtherwise.
                mixData.MixedChannels.Add(channelToAdd);
            }


            // The request carries the ids of every channel now in the mix, not only the one added.
            var result = mixQuery.EditChannelsInMix(channelMix.Id, GetIdListFromChannelList(mixData.MixedChannels));
            result.OnThen += mix => {
                lock (mixAndData) {
                    // A disposed snapshot means the profile changed or the manager was disposed;
                    // the caller gets Cancel and no event is raised.
                    if (mixAndData.IsDisposed) {
                        tcs.TrySetResult(AddChannelToMixResult.Cancel);
                        return;
                    }
                }
                //We notify our abased components
                channelMixChanged.Invoke(
                    this,
                    new MixEventArgs { ChannelMix = mix, ActionType = ActionTypeOnMix.ADD_CHANNEL, Channel = channelToAdd });
                tcs.TrySetResult(AddChannelToMixResult.Success);
            };
            result.OnOtherwise += error => {
                lock (mixAndData) {
                    if (mixAndData.IsDisposed) {
                        tcs.TrySetResult(AddChannelToMixResult.Cancel);
                        return;
                    }

                    AddChannelToMixResult r;
                    // Any error type other than DUPLICATE_ID and MIX_FULL becomes UnknownError.
                    switch (error.ErrorType) {
                    case ErrorType.DUPLICATE_ID:     r = AddChannelToMixResult.DuplicateId; break;
                    case ErrorType.MIX_FULL:
                        channelMixChanged.Invoke(this, new MixEventArgs { ActionType = ActionTypeOnMix.DUPLICATE_ERROR});
                        r = AddChannelToMixResult.MixFull;
                        break;
                    default:              r         = AddChannelToMixResult.UnknownError; break;
                    }
                    // Undoes the local add for every error type, still under the snapshot lock.
                    mixData.MixedChannels.Remove(channelToAdd);
                    tcs.TrySetResult(r);
                }
            };
            return tcs.Task;
        }

        /// <summary>
        /// Lists the mixes that do not yet contain the channel; CanRemoveChannelFromMix returns the
        /// opposite set. Both rely on Channel equality through Contains.
        /// </summary>
        public IImmutableList<Channel> CanAddChannelToMix (Channel channel) {
            var mixAndData = GetData();
            var result = new List<Channel>();
            lock (mixAndData) {
                foreach (var mix in mixAndData.ChannelMixes) {
                    if (!mix.MixedChannels.Contains(channel)) {
                        result.Add(mix.Mix);
                    }
                }
            }
            return result.ToImmutableList();
        }

        public IImmutableList<Channel> CanRemoveChannelFromMix (Channel channel) {
            var mixAndData = GetData();
            var result = new List<Channel>();
            lock (mixAndData) {
                foreach (var mix in mixAndData.ChannelMixes) {
                    if (mix.MixedChannels.Contains(channel)) {
                        result.Add(mix.Mix);
                    }
                }
            }
            return result.ToImmutableList();
        }

        public Task<ChannelMix> CreateChannelMix (string name, IList<string> channelsInMix) {
            var mixAndData = GetData();
            var tcs = new TaskCompletionSource<ChannelMix>();
            var result = mixQuery.CreateChannelMix(name, channelsInMix);
            // The new mix is stored locally only after the server confirms it, unlike the edit
            // methods, which change local state first.
            result.OnThen += mix => {
                // We create a custom model to avoid manipulation the attributes created
                // directly from JSON by the communication layer
                // This also allows to keep the Channel and ChannelMix separated
                var channelMix = new ChannelMix { Mix = mix.Mix, MixedChannels = mix.MixedChannels };
                lock (mixAndData) {
                    if (mixAndData.IsDisposed) {
                        // A null result tells the caller the mix was created for a snapshot that
                        // no longer applies; the event is skipped.
                        channelMix = null;
                    } else {
                        mixAndData.ChannelMixes.Add(channelMix);
                    }
                }
                if (channelMix != null) {
                    channelMixChanged.Invoke(this, new MixEventArgs { ChannelMix = mix, ActionType = ActionTypeOnMix.CREATE_MIX });
                }
                tcs.TrySetResult(channelMix);
            };
            // Any error completes the task with null instead of faulting it.
            result.OnOtherwise += error => { tcs.TrySetResult(null); };
            return tcs.Task;
        }

        public void Dispose () {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public Task<bool> EditChannelsInMix (IList<Channel> channels, Channel channelMix) {
            var mixAndData = GetData();
            var tcs = new TaskCompletionSource<bool>();
            ChannelMix mixData;
            IList<Channel> oldChannels;
            lock (mixAndData) {
                mixData = mixAndData.GetMixByChannel(channelMix);
                if (mixData == null) {
                    tcs.TrySetResult(false);
                    return tcs.Task;
                }
                // The previous list object is kept and a new one swapped in, so the rollback
                // restores that same list by reference.
                oldChannels = mixData.MixedChannels;
                mixData.MixedChannels = channels;
            }
            var result = mixQuery.EditChannelsInMix(channelMix.Id, GetIdListFromChannelList(mixData.MixedChannels));
            result.OnThen += mix => {
                lock (mixAndData) {
                    if (mixAndData.IsDisposed) {
                        tcs.TrySetResult(false);
                        return;
                    }
                }
                channelMixChanged.Invoke(this, new MixEventArgs { ChannelMix = mix, ActionType = ActionTypeOnMix.EDIT_MIX });
                tcs.TrySetResult(true);
            };
            result.OnOtherwise += error => {
                lock (mixAndData) {
                    if (!mixAndData.IsDisposed) {
                        // Restores the previous list only while the snapshot is still live; a
                        // replaced snapshot is left alone.
                        mixData.MixedChannels = oldChannels;
                    }
                }
                tcs.TrySetResult(false);
            };
            return tcs.Task;
        }

        public ImmutableList<Channel> GetChannelsInMix (Channel channelMix) {
            var mixAndData = GetData();
            lock (mixAndData) {
                var mixData = mixAndData.GetMixByChannel(channelMix);
                // An unknown mix gives an empty list; otherwise a copy is returned, so callers
                // cannot change the stored list.
                return mixData == null ? ImmutableList.Create<Channel>() : mixData.MixedChannels.ToImmutableList();
            }
        }

        public Task<bool> RemoveChannelFromMix (Channel channelToRemove, Channel channelMix) {
            var mixAndData = GetData();
            var tcs = new TaskCompletionSource<bool>();
            ChannelMix mixData;
            lock (mixAndData) {

                mixData = mixAndData.GetMixByChannel(channelMix);
                if (mixData == null) {
                    tcs.TrySetResult(false);
                    return tcs.Task;
                }
                // Removed before the request, so the ids sent exclude it; on error it is added
                // back at the end of the list, not at its old position.
                mixData.MixedChannels.Remove(channelToRemove);
            }
            var result = mixQuery.EditChannelsInMix(channelMix.Id, GetIdListFromChannelList(mixData.MixedChannels));
            result.OnThen += mix => {
                lock (mixAndData) {
                    if (mixAndData.IsDisposed) {
                        tcs.TrySetResult(false);
                        return;
                    }
                }
                channelMixChanged.Invoke(this,
                    new MixEventArgs { ChannelMix = mix, ActionType = ActionTypeOnMix.REMOVE_CHANNEL, Channel = channelToRemove });
                tcs.TrySetResult(true);
            };
            result.OnOtherwise += error => {
                lock (mixAndData) {
                    if (!mixAndData.IsDisposed) {
                        mixData.MixedChannels.Add(channelToRemove);
                    }
                }
                tcs.TrySetResult(false);
            };
            return tcs.Task;
        }

        public Task<bool> RenameChannelMix (string newName, Channel channelMix) {
            var mixAndData = GetData();
            var tcs = new TaskCompletionSource<bool>();
            // Unlike the other edits, this changes the Channel object that is passed in rather
            // than the snapshot, and the rollback restores that object's name.
            var oldName = channelMix.Name;
            channelMix.Name = newName;
            var result = mixQuery.RenameChannelMix(channelMix.Id, newName);
            result.OnThen += mix => {
                lock (mixAndData) {
                    if (mixAndData.IsDisposed) {
                        tcs.TrySetResult(false);
                        return;
                    }
                }
                channelMixChanged.Invoke(this, new MixEventArgs { ChannelMix = mix, ActionType = ActionTypeOnMix.RENAME_MIX });
                tcs.TrySetResult(true);
            };
            result.OnOtherwise += error => {
                lock (mixAndData) {
                    // When the snapshot is disposed, the old name is not restored and the caller
                    // gets false.
                    if (mixAndData.IsDisposed) {
                        tcs.TrySetResult(false);
                        return;
                    }
                }
                channelMix.Name = oldName;
                tcs.TrySetResult(false);
            };
            return tcs.Task;
        }
        internal IList<ChannelMix> GetChannelMixesForTest () {
            return currentMixManagerData.ChannelMixes;
        }

        protected virtual void Dispose (bool disposing) {
            if (disposing) {
                // Replacing the handler drops every subscriber at once.
                channelMixChanged = (a, b) => { };
                // Flags the live snapshot, so callbacks still pending resolve as Cancel or false.
                currentMixManagerData.IsDisposed = true;
                instanceHolder.Dispose();
            }
        }

        /// <summary>
        /// Returns the snapshot that is current at call time, after asking the initializer to fill
        /// it if needed; callers keep this reference for the rest of the operation.
        /// </summary>
        private MixManagerData GetData () {
            var copy = currentMixManagerData;
            mixManagerInitializer.InitIfNeeded(copy);
            return copy;
        }

        private void ClearData () {
            // Marking the old snapshot before replacing it lets callbacks that still hold it
            // detect the switch.
            currentMixManagerData.IsDisposed = true;
            currentMixManagerData = new MixManagerData();
        }

        private void ProfilePropertyChanged (object sender, PropertyChangedEventArgs propertyChangedEventArgs) {
            if (propertyChangedEventArgs.PropertyName == nameof(profileManager.Profiles.CurrentProfile)) {
                var profileId = profileManager.Profiles.CurrentProfile?.Id;
                UpdateMixerOnProfileChanged(profileId);
            }
        }

        private void UpdateMixerOnProfileChanged (string id) {
            ClearData();
            // With no current profile, the new snapshot stays uninitialized here; GetData still
            // calls InitIfNeeded on it later.
            if (!string.IsNullOrEmpty(id)) {
                mixManagerInitializer.InitIfNeeded(currentMixManagerData);
            }
        }

        private IList<string> GetIdListFromChannelList (IEnumerable<Channel> channels) {
            // Keeps the order of the channels, so ids are sent in the same order as the list.
            return channels.Select(channel => channel.Id).ToList();
        }

    }
}
