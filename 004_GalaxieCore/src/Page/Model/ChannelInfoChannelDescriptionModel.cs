/*
 * Holds the description page of the channel info screen. Its bindings copy the channel's
 * description, curator names and large icon into properties that notify on change. Tapping a tag
 * opens the channel filter mixer with that tag alone.
 */
using Communication.Galaxie;

using Galaxie.Core.Command;
using Galaxie.Core.Data.Model;

using Stingray.UI.Threading;
using Stingray.UI.Utils;

using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq.Expressions;

namespace Galaxie.Core.Page.Model {
    public class ChannelInfoChannelDescriptionModel : ChannelInfoBaseModel {
        public const string ID = nameof(ChannelInfoChannelDescriptionModel);
        readonly ICommandManager commandManager;

        private string channelCurator;
        private string channelDescription;
        private ImageData channelIcon;

        public ChannelInfoChannelDescriptionModel(IUIThreadQueue uiThread, ICommandManager commandManager)
                : base(uiThread) {
            this.commandManager = InstanceHolder.Hold(commandManager);
        }

        public override string ModelId => ID;

        public string ChannelCurator {
            get { return channelCurator; }
            private set {
                // The static Equals handles nulls, so going from null to null raises no
                // notification.
                if (Equals(value, this.channelCurator))
                    return;
                channelCurator = value;
                NotifyPropertyChanged(nameof(ChannelCurator));
            }
        }

        public string ChannelDescription {
            get { return channelDescription; }
            private set {
                if (Equals(value, this.channelDescription))
                    return;
                channelDescription = value;
                NotifyPropertyChanged(nameof(ChannelDescription));
            }
        }

        public ImageData ChannelIcon {
            get { return channelIcon; }
            private set {
                if (Equals(value, this.channelIcon))
                    return;
                channelIcon = value;
                NotifyPropertyChanged(nameof(ChannelIcon));
            }
        }

        // INTERACTION
        public void GotoChannelFilter(ChannelFilterTag tag) {
            // The mixer opens with a one-tag list and the Channel filter type.
            List<ChannelFilterTag> tagList = new List<ChannelFilterTag> { tag };
            commandManager.NavigateToChannelFilterMixer(tagList.ToImmutableList(), ChannelFilterType.Channel);
        }

        protected override void DoBindings(Binding binding) {
            // Each binding re-reads the field from Channel when that property changes, and the
            // private setter notifies only on a real change.
            binding.Bind<Channel>(c => c.ChannelDescription, () => ChannelDescription = Channel.ChannelDescription);
            binding.Bind<Channel>(c => c.CuratorNames, () => ChannelCurator = Channel.CuratorNames);
            binding.Bind<Channel, ImageResource>(c => c.Icons, OnIconsChange);
        }

        private void OnIconsChange(ImageResource old, ImageResource value) {
            ImageData icon = null;
            // With no resource, or no IconLarge entry, icon stays null and the displayed icon is
            // cleared.
            value?.Images.TryGetValue(DataOption.IconLarge, out icon);
            ChannelIcon = icon;
        }
    }
}
