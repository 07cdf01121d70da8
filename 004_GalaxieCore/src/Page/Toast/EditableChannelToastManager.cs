/*
 * Turns mix and meta-channel change events into toasts queued on the toast manager. The
 * constructor subscribes to both managers' events, and Dispose removes those subscriptions. Add
 * and remove events queue a status notification naming the channel and the mix. Add, remove,
 * change and meta-channel events may also queue a warning that changes take effect shortly, but
 * only while playback runs and the tuned channel is affected. The last queued warning is kept so
 * that a new restart warning is withheld while an earlier one is still queued or showing.
 */
using System;
using System.Globalization;
using Communication.Galaxie;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Resources;
using Galaxie.Core.Service;
using Stingray.UI.Utils;

namespace Galaxie.Core.Page.Toast
{
    public class EditableChannelToastManager : IEditableChannelToastManager, IDisposable
    {
        private readonly InstanceHolder instanceHolder;
        private readonly ILineupManager lineupManager;
        private readonly IMetaChannelManager metaChannelManager;
        private readonly IMixManager mixManager;
        private readonly IToastManager toastManager;
        /// <summary>
        /// Both warning kinds write this field, so a pending limit warning also holds back restart
        /// warnings.
        /// </summary>
        private ToastSettings lastWarningInQueue;

        /// <summary>
        /// The managers are stored as the values returned by Hold, and the holder is disposed
        /// together with this object.
        /// </summary>
        public EditableChannelToastManager(IToastManager toastManager, ILineupManager lineupManager, IMixManager mixManager, IMetaChannelManager metaChannelManager)
        {
            instanceHolder = new InstanceHolder();
            this.toastManager = instanceHolder.Hold(toastManager);
            this.lineupManager = instanceHolder.Hold(lineupManager);
            this.mixManager = instanceHolder.Hold(mixManager);
            this.metaChannelManager = instanceHolder.Hold(metaChannelManager);
            this.mixManager.ChannelMixChanged += MixManagerOnChannelMixChanged;
            this.metaChannelManager.MetaChannelChanged += MixManagerOnMetaChannelChanged;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removing the handlers stops the managers from calling into this object after
                // disposal; when disposing is false, nothing is released.
                mixManager.ChannelMixChanged -= MixManagerOnChannelMixChanged;
                metaChannelManager.MetaChannelChanged -= MixManagerOnMetaChannelChanged;
                instanceHolder.Dispose();
            }
        }

        /// <summary>
        /// Queued without the playback or pending-warning checks that the restart warning applies.
        /// </summary>
        private void AddMixLimitToastWarning()
        {
            var toastSettings = new WarningToastSettings
            {
                Line1 = Strings.MixLimitReachedWarningTitle,
                Line2 = Strings.MixLimitReachedWarningMessage
            };
            toastManager.QueueToast(toastSettings);
            lastWarningInQueue = toastSettings;
        }

        private void AddRestartMixToastWarning(string infoText, Channel channel)
        {
            // All three conditions must hold: playback is running, no earlier warning is pending,
            // and the tuned channel either is the given channel or is a mix listing it. Otherwise
            // nothing is queued and lastWarningInQueue keeps its old value.
            if (lineupManager.IsPlaying &&
                toastManager.IsInQueueOrCurrentlyShowing(lastWarningInQueue) == false)
                if (lineupManager.TunedChannel == channel ||
                    TunedChannelIsAMixThatContains(channel))
                {
                    var toastSettings = new WarningToastSingleTextSettings
                    {
                        Text = infoText
                    };
                    toastManager.QueueToast(toastSettings);
                    lastWarningInQueue = toastSettings;
                }
        }

        private void AddToastNotification(MixEventArgs mixEventArgs, string infoText)
        {
            // infoText serves as a composite format string whose only argument is the mix name;
            // the channel name goes in its own field.
            var toastSettings = new ChannelStatusChangedToastSettings
            {
                EventText = string.Format(
                    CultureInfo.CurrentCulture, infoText,
                    mixEventArgs.ChannelMix.Mix.Name),
                ChannelName = mixEventArgs.Channel.Name
            };
            toastManager.QueueToast(toastSettings);
        }

        private void MixManagerOnChannelMixChanged(object sender, MixEventArgs mixEventArgs)
        {
            switch (mixEventArgs.ActionType)
            {
                case ActionTypeOnMix.Add:
                    AddToastNotification(mixEventArgs, Strings.AddedToText);
                    // The mix itself is checked, not the added channel, so the warning appears
                    // when the tuned channel is that mix or a mix that contains it.
                    AddRestartMixToastWarning(Strings.ChangesIntoEffectShortlyMessage, mixEventArgs.ChannelMix.Mix);
                    break;
                case ActionTypeOnMix.Remove:
                    AddToastNotification(mixEventArgs, Strings.RemovedFromText);
                    AddRestartMixToastWarning(Strings.ChangesIntoEffectShortlyMessage, mixEventArgs.ChannelMix.Mix);
                    break;
                case ActionTypeOnMix.Change:
                    AddRestartMixToastWarning(Strings.ChangesIntoEffectShortlyMessage, mixEventArgs.ChannelMix.Mix);
                    break;
                case ActionTypeOnMix.LimitReached:
                    AddMixLimitToastWarning();
                    break;
                // Clear and rename events queue no toast.
                case ActionTypeOnMix.Clear:
                    break;
                case ActionTypeOnMix.MixRename:
                    break;
                default:
                    // Any other action value throws out of the event handler to whatever raised
                    // the event.
                    throw new ArgumentOutOfRangeException();
            }
        }

        private void MixManagerOnMetaChannelChanged(object sender, Channel channel)
        {
            AddRestartMixToastWarning(Strings.ChangesIntoEffectShortlyMessage, channel);
        }

        private bool TunedChannelIsAMixThatContains(Channel channel)
        {
            var tunedChannel = lineupManager.TunedChannel;
            // Short-circuiting skips the mix lookup when nothing is tuned or the tuned channel is
            // not a mix.
            return tunedChannel != null &&
                   tunedChannel.ChannelType == ChannelType.Mix &&
                   mixManager.GetChannelsInMix(tunedChannel).Contains(channel);
        }
    }
}
