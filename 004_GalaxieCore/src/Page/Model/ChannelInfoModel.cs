/*
 * Drives the channel info screen. Setting ChannelId fetches the channel. When it arrives, the
 * Channel setter rebinds the header properties and passes the channel to any existing pages. Then,
 * on the UI thread, the first load builds the page controllers, gives each one the channel and
 * publishes them as Pages. The description and artists pages are always built; the fine-tune,
 * standard-program, related-channels and programmer pages depend on the channel data, the brand
 * and the feature set. Dispose cancels the request and, on the UI thread, pauses and disposes
 * every page.
 */
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Communication.Segment.SegmentLogs;

using Galaxie.Core.Constant;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Controller;
using Galaxie.Core.Page.Controller.ChannelInfoController;
using Galaxie.Core.Page.Model.Player;
using Galaxie.Core.Resources;
using Galaxie.Core.Service;
using Galaxie.Core.Setup;
using Stingray.UI.Controller;
using Stingray.UI.Device;
using Stingray.UI.Core.API.Service;
using Stingray.UI.Menu;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.ComponentModel;
using System.Linq;
using Channel = Galaxie.Core.Data.Model.Channel;

namespace Galaxie.Core.Page.Model {
    public class ChannelInfoModel : RetryModel {
        private readonly IFeatureSet featureSet;
        private readonly IPlayerCommands playerCommands;
        private readonly IPlayerTuner playerTuner;
        private readonly PopupMenuBuilder popupMenuBuilder;
        private readonly IRemoteQuery remoteQuery;
        /// <summary>
        /// Created in OnCreate; the Channel setter writes to it, so OnCreate must run before a
        /// channel arrives.
        /// </summary>
        private Binding binding;
        private Channel channel;
        private ImageData channelIcon;
        private LikeStatus channelLikeStatus;
        private string channelNumber;
        private Promise<Channel, Error> channelPromise;
        private ChannelSmartState smartState;
        private string channelId;

        /// <summary>
        /// Controllers this model owns and disposes; Pages is an immutable snapshot of it.
        /// </summary>
        private readonly List<IController> pages = new List<IController>();

        public ChannelInfoModel(IUIThreadQueue uiThread, IFeatureSet featureSet, IRemoteQuery remoteQuery, PopupMenuBuilder popupMenuBuilder,
                                IPlayerTuner playerTuner, IPlayerCommands playerCommands) : base(uiThread) {
            this.featureSet = this.InstanceHolder.Hold(featureSet);
            this.remoteQuery = this.InstanceHolder.Hold(remoteQuery);
            this.popupMenuBuilder = this.InstanceHolder.Hold(popupMenuBuilder);
            this.playerTuner = this.InstanceHolder.Hold(playerTuner);
            this.playerCommands = this.InstanceHolder.Hold(playerCommands);
        }

        public virtual Channel Channel {
            get => channel;
            private set {
                // The same channel reference is ignored, so nothing is rebound.
                if (value == channel) {
                    return;
                }

                channel = value;
                binding.BindingSource = channel;

                // Pages is null until the first build; pages created then receive the channel in
                // the loop further down.
                if (Pages != null) {
                    foreach (IController controller in Pages) {
                        ((IChannelInfoPageController)controller).Channel = channel;
                    }
                }
            }
        }

        public string ChannelId {
            get => channelId;
            set {
                // The same id does nothing; a different id starts a new fetch.
                if (value == channelId) {
                    return;
                }

                channelId = value;
                LoadData();
            }
        }

        public ImageData ChannelIcon {
            get => channelIcon;
            private set {
                if (Equals(value, this.channelIcon))
                    return;
                channelIcon = value;
                NotifyPropertyChanged(nameof(ChannelIcon));
            }
        }

        public LikeStatus ChannelLikeStatus {
            get => channelLikeStatus;
            private set {
                if (value.Equals(this.channelLikeStatus))
                    return;
                channelLikeStatus = value;
                NotifyPropertyChanged(nameof(ChannelLikeStatus));
            }
        }

        public string ChannelNumber {
            get => channelNumber;
            // There is no equality check here, so every assignment raises a notification.
            private set {
                channelNumber = value;
                NotifyPropertyChanged(nameof(ChannelNumber));
            }
        }

        public IImmutableList<IController> Pages { get; private set; }

        public ChannelSmartState SmartState {
            get => smartState;
            private set {
                if (value.Equals(this.smartState))
                    return;
                smartState = value;
                NotifyPropertyChanged(nameof(SmartState));
            }
        }

        public virtual IList<PopupMenuItem> GetChannelInfoMenuOptions() {
            // Tuning from this menu passes "ChannelInfo" as its source, and the stop action stops
            // playback.
            return popupMenuBuilder.GetChannelMenuOptions(channel, true, null, c => {
                playerTuner.TuneChannel(c, "ChannelInfo", true, null);
            }, () => {
                playerCommands.Stop();
            }, ChannelMenuFrom.ChannelInfo);
        }

        public override void OnCreate() {
            base.OnCreate();

            // The binding callbacks read the channel field, so they always see the channel most
            // recently assigned.
            binding = new Binding();

            binding.Bind<Channel>(c => c.LikeStatus, () => ChannelLikeStatus = channel.LikeStatus);
            binding.Bind<Channel>(c => c.SmartState, () => SmartState = channel.SmartState);
            binding.Bind<Channel>(c => c.Number, () => ChannelNumber = channel.Number);
            binding.Bind<Channel, ImageResource>(c => c.Icons, OnIconsChange);
        }

        public override void Retry() {
            base.Retry();
            LoadData();
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                // Status is set to Done here, so a result posted later finds the model not Loading
                // and builds no pages.
                binding.Dispose();
                Status = LoadingStatus.Done;

                channelPromise?.Cancel();
                channelPromise = null;

                // Each controller is paused, finishes its pause transition and is then disposed,
                // in that order. This runs as a posted action after Dispose returns.
                UIThread.Post(() => {
                    foreach (IController controller in pages) {
                        controller.Pause();
                        controller.PauseTransitionComplete();

                        controller.Dispose();
                    }

                    pages.Clear();
                    channel?.ClearTopLists();
                });
            }

            base.Dispose(disposing);
        }

        protected void OnPromiseError(Error error) {
            SetErrorStatus(error);
        }

        private void LoadData() {
            Status = LoadingStatus.Loading;

            // An earlier request is cancelled before the new one is made.
            channelPromise?.Cancel();
            channelPromise = remoteQuery.GetChannelInfo(ChannelId);
            channelPromise.OnThen += OnChannelInfoDone;
            channelPromise.OnOtherwise += OnPromiseError;
        }

        private void OnChannelInfoDone(Channel value) {
            Channel = value;

            // Page building is posted to the UI thread after the channel has been assigned.
            UIThread.Post(() => {
                // Existing pages already received the new channel through the Channel setter.
                if (Status == LoadingStatus.Loading && Pages != null) {
                    Status = LoadingStatus.Done;
                    return;
                }

                // Pages are built only while still Loading, which excludes disposed or failed
                // states.
                if (Status == LoadingStatus.Loading) {
                    // Tablets use the fine-tune cell theme for the list pages.
                    CellTheme theme = DeviceUtils.IsTablet ? CellTheme.MetaChannelFineTune : CellTheme.Default;
                    ChannelDescriptionController controller = ServiceLocator.GetService<ChannelDescriptionController>();
                    controller.PageID = "page_channel_info_desc";
                    controller.ScreenID = "Channel Info Description";
                    // The order of the Add calls sets the page order, so description comes first.
                    pages.Add(controller);

                    if (Channel.MetaChannelInfo != null) {
                        var channelFineTuneController = ServiceLocator.GetService<ChannelInfoFineTuneController>();
                        channelFineTuneController.PageID = "page_channel_info_finetune";
                        channelFineTuneController.ScreenID = "Channel Info Fine Tune";
                        pages.Add(channelFineTuneController);
                    }

                    LikeablePaginatedListController<ChannelInfoArtistModel> artistsController = ServiceLocator.GetService<LikeablePaginatedListController<ChannelInfoArtistModel>>();
                    artistsController.SetTitle(Strings.ArtistsTitle);
                    artistsController.FullPage = false;
                    artistsController.PageID = "page_channel_info_artist";
                    artistsController.ScreenID = "Channel Info Artist";
                    artistsController.Theme = theme;
                    pages.Add(artistsController);

                    // Standard-program pages exist only for the Vibes brand and standard channels.
                    if (AppInformation.Brand == AppBrand.Vibes && this.channel.ChannelType == ChannelType.Standard) {
                        var standardController = ServiceLocator.GetService<LikeablePaginatedListController<ChannelInfoStandardProgramModel>>();
                        standardController.SetTitle(Strings.ChannelInfoStandardProgramTitle);
                        standardController.FullPage = false;
                        standardController.PageID = "page_channel_info_standard";
                        standardController.ScreenID = "Channel Info Standard";
                        standardController.Theme = theme;
                        pages.Add(standardController);
                    }

                    // Related channels also need the Vibes feature flag and related data on the
                    // channel.
                    if (AppInformation.Brand == AppBrand.Vibes && featureSet.CanShowVibesFeatures && Channel.HasRelatedChannels) {
                        var relatedController = ServiceLocator.GetService<ChannelListController<ChannelInfoRelatedChannelsModel>>();
                        relatedController.SetTitle(Strings.RelatedChannels);
                        relatedController.FullPage = false;
                        relatedController.PageID = "page_channel_info_related";
                        relatedController.ScreenID = "Channel Info Related";
                        relatedController.Theme = theme;
                        this.pages.Add(relatedController);
                    }

                    if (Channel.Programmer != null) {
                        var programmerController = ServiceLocator.GetService<ChannelProgrammerController>();
                        programmerController.PageID = "page_channel_info_programmer";
                        programmerController.ScreenID = "Channel Info  Programmer";
                        pages.Add(programmerController);
                    }

                    // Every controller added above implements IChannelInfoPageController, and each
                    // receives the channel before Pages is published.
                    foreach (IChannelInfoPageController pageController in this.pages.Cast<IChannelInfoPageController>()) {
                        pageController.Channel = Channel;
                    }

                    // The Pages setter does not notify, so the change is raised explicitly after
                    // Status becomes Done.
                    Pages = this.pages.ToImmutableList();
                    Status = LoadingStatus.Done;
                    NotifyPropertyChanged(nameof(Pages));
                }
            });
        }

        private void OnIconsChange(ImageResource old, ImageResource value) {
            ImageData icon = null;
            // With no resource, or no IconLarge entry, icon stays null and the header icon is
            // cleared.
            value?.Images.TryGetValue(DataOption.IconLarge, out icon);
            ChannelIcon = icon;
        }
    }
}
