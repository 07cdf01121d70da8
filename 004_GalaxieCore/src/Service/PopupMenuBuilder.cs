/*
 * Builds the lists of PopupMenuItem entries shown in popup menus for artists, channels, channel
 * mixes, tracks and user profiles. Each entry pairs a localized label with an action that runs
 * only when the entry is chosen. The public methods pick entries from the item's like status, the
 * PopupBuilderOptions flags, the lineup manager's tuned channel, feature flags and the app brand,
 * and hand each entry to a small private factory. Every like, unlike, block or unblock goes
 * through SetLikeStatus, which either shows a limited-feature dialog or asks the favorite manager
 * to apply the change. Navigation, sharing and mix edits go to the command manager, share service
 * and mix manager, and menu openings and mix edits are tracked through the segment logger.
 */
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Communication.Segment;
using Communication.Segment.SegmentLogs;
using Galaxie.Core.Command;
using Galaxie.Core.Constant;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Features;
using Galaxie.Core.Page.Dialog;
using Galaxie.Core.Resources;
using Galaxie.Core.Setup;
using Stingray.UI.Menu;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Globalization;
using System.Linq;
using Artist = Galaxie.Core.Data.Model.Artist;
using Channel = Galaxie.Core.Data.Model.Channel;
using UserProfile = Galaxie.Core.Data.Model.UserProfile;


namespace Galaxie.Core.Service
{
    /// <summary>
    /// Builds lists of popup menu options for Galaxie items, based on status or type.
    /// </summary>
    public class PopupMenuBuilder
    {
        /// <summary>
        /// Injected services that the menu actions call later. Item lambdas capture this instance,
        /// so a menu built here keeps using these same services when an entry is tapped after the
        /// builder call has returned.
        /// </summary>
        private readonly IAlertMessage alertMessage;
        private readonly ICommandManager commandManager;
        private readonly IFavoriteManager favoriteManager;
        private readonly IFeatureService featureService;
        private readonly ILimitedFeatureDialog limitedFeatureDialog;
        private readonly ILineupManager lineupManager;
        private readonly IMixManager mixManager;
        private readonly IRemoteQuery remoteQuery;
        private readonly ISegmentLogger segmentLogger;
        private readonly IShareMusic shareMusic;

        /// <summary>
        /// Every dependency is required: a null argument throws ArgumentNullException naming that
        /// parameter, so no later menu action has to check for null services.
        /// </summary>
        public PopupMenuBuilder(IAlertMessage alertMessage, ICommandManager commandManager,
                                IShareMusic shareMusic, IFavoriteManager favoriteManager,
                                IRemoteQuery remoteQuery, ILineupManager lineupManager, IMixManager mixManager,
                                IFeatureService featureService,
                                ILimitedFeatureDialog limitedFeatureDialog, ISegmentLogger segmentLogger)
        {
            this.alertMessage = alertMessage ?? throw new ArgumentNullException(nameof(alertMessage));
            this.commandManager = commandManager ?? throw new ArgumentNullException(nameof(commandManager));
            this.shareMusic = shareMusic ?? throw new ArgumentNullException(nameof(shareMusic));
            this.favoriteManager = favoriteManager ?? throw new ArgumentNullException(nameof(favoriteManager));
            this.remoteQuery = remoteQuery ?? throw new ArgumentNullException(nameof(remoteQuery));
            this.lineupManager = lineupManager ?? throw new ArgumentNullException(nameof(lineupManager));
            this.mixManager = mixManager ?? throw new ArgumentNullException(nameof(mixManager));
            this.featureService = featureService ?? throw new ArgumentNullException(nameof(featureService));
            this.limitedFeatureDialog = limitedFeatureDialog ?? throw new ArgumentNullException(nameof(limitedFeatureDialog));
            this.segmentLogger = segmentLogger ?? throw new ArgumentNullException(nameof(segmentLogger));
        }

        /// <summary>
        /// Constructs a list of options for an Artist
        /// </summary>
        /// <param name="artist"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public virtual List<PopupMenuItem> GetArtistInfoMenuOptions(Artist artist, PopupBuilderOptions options, Channel contextChannel)
        {
            var list = new List<PopupMenuItem>();

            // Always present, whatever the options. The query is passed as a lambda, so the
            // related-channels request is made only after navigation starts, not while the menu is
            // being built.
            var artistInfoMenuItem = new PopupMenuItem(Strings.ArtistRelatedChannels, () =>
            {
                commandManager.NavigateToViewAllChannel(() => remoteQuery.GetArtistRelatedChannels(artist.Id), artist.Name);
            }, 15);
            list.Add(artistInfoMenuItem);

            // Like and block entries are added only when the Premium flag is set; without it the
            // list holds just the related-channels entry.
            if ((options & PopupBuilderOptions.Premium) == PopupBuilderOptions.Premium)
            {
                // Any status other than Like, including Block, offers "add". Example: a Premium
                // artist with status Like gets related channels, "remove from my artists" (sets
                // Neutral) and "block artist", in that order.
                var addRemoveArtistMenuItem = artist.LikeStatus != Communication.Galaxie.LikeStatus.Like
                    ? new PopupMenuItem(Strings.AddToMyArtistsPopupMenuLabel, () =>
                        {
                            SetLikeStatus(artist, Communication.Galaxie.LikeStatus.Like, LikeStatusChangedFrom.Arrow, contextChannel);
                        }, 5)
                    : new PopupMenuItem(Strings.RemoveFromMyArtistsPopupMenuLabel, () =>
                    {
                        SetLikeStatus(artist, Communication.Galaxie.LikeStatus.Neutral, LikeStatusChangedFrom.Arrow, contextChannel);
                    }, 4);

                // Block and Like are separate checks, so a blocked artist gets both "add to my
                // artists" and "unblock", and unblocking sets Neutral rather than restoring an
                // earlier status.
                var blockArtistMenuItem = artist.LikeStatus == Communication.Galaxie.LikeStatus.Block
                    ? new PopupMenuItem(Strings.UnblockArtistPopupMenuLabel, () =>
                    {
                        SetLikeStatus(artist, Communication.Galaxie.LikeStatus.Neutral, LikeStatusChangedFrom.Arrow, contextChannel);
                    }, 4)
                    : new PopupMenuItem(Strings.BlockArtistPopupMenuLabel, () =>
                    {
                        SetLikeStatus(artist, Communication.Galaxie.LikeStatus.Block, LikeStatusChangedFrom.Arrow, contextChannel);
                    }, 6);

                list.Add(addRemoveArtistMenuItem);
                list.Add(blockArtistMenuItem);
            }

            return list;
        }

        /// <summary>
        /// The menu of the channel playing in the player: no play or stop entry, opened from the
        /// player.
        /// </summary>
        public virtual List<PopupMenuItem> GetChannelMenuOptions(Channel channel)
        {
            // Player shortcut: no tune option, no played-tracks entry and no tune or stop
            // callbacks, so the play and stop entries that would use those null actions are never
            // built.
            return GetChannelMenuOptions(channel, false, null, null, null, ChannelMenuFrom.PlayingInline);
        }

        /// <summary>
        /// Constructs a list of options for a Channel depending on its type and other parameters
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="showTuneOption"></param>
        /// <param name="tuneEventDetailId"></param>
        /// <param name="tuneAction"></param>
        /// <param name="stopAction"></param>
        /// <returns></returns>
        public virtual List<PopupMenuItem> GetChannelMenuOptions(Channel channel, bool showTuneOption,
                                                                 string tuneEventDetailId,
                                                                 Action<Channel> tuneAction,
                                                                 Action stopAction,
                                                                 ChannelMenuFrom from)
        {
            // Chromecast builds add the fine-tune entry when meta channel info exists, and leave
            // out the share entry.
            var isChromecast = AppInformation.Brand == Communication.Galaxie.AppBrand.ChromecastDefault;
            // A mix channel gets only its tune or stop entry and its edit entry from
            // GetChannelMixMenuOptions. Every other entry below is skipped for mixes.
            var list = channel.ChannelType == Communication.Galaxie.ChannelType.Mix
                ? GetChannelMixMenuOptions(channel, showTuneOption, tuneAction, stopAction)
                : new List<PopupMenuItem>();

            if (channel.ChannelType != Communication.Galaxie.ChannelType.Mix)
            {
                // The played-tracks entry needs a tune event id; with null the history link is
                // left out.
                if (tuneEventDetailId != null)
                {
                    list.Add(GetPlayedTracksMenu(channel, tuneEventDetailId));
                }

                if (showTuneOption)
                {
                    // Stop is offered only when this channel is the lineup's tuned channel,
                    // compared with ==, and its state is Tuned. A channel that is current but in
                    // any other state gets Play instead.
                    if (lineupManager.TunedChannel == channel && lineupManager.TunedState == TunedState.Tuned)
                    {
                        list.Add(GetChannelStopMenu(stopAction));
                    }
                    else
                    {
                        list.Add(GetChannelPlayMenu(channel, tuneAction));
                    }
                }

                // Menus opened from the all-channels list leave out the channel-info and fine-tune
                // entries.
                if (from != ChannelMenuFrom.AllChannels)
                {
                    if (isChromecast && channel.MetaChannelInfo != null)
                    {
                        list.Add(GetChannelFineTune(channel, from));
                    }
                    list.Add(GetChannelInfoMenu(channel, from));
                }

                // Every non-mix channel gets the like toggle, routed through SetLikeStatus with
                // the channel as its own context.
                list.Add(GetChannelLikeStatusMenu(channel,
                    status => SetLikeStatus(channel, status, LikeStatusChangedFrom.Arrow, channel)));

                // Add-to-mix and remove-from-mix entries are shown only when exactly one mix
                // qualifies. With zero or several candidate mixes nothing is added, because each
                // entry is bound to a single mix.
                if (featureService.GetFeature<ChannelMixFeature>().FeatureEnabled)
                {
                    var addToMix = mixManager.CanAddChannelToMix(channel);
                    var removeFromMix = mixManager.CanRemoveChannelFromMix(channel);

                    if (addToMix.Count == 1)
                    {
                        list.Add(AddToChannelMixMenu(channel, addToMix[0], EditChannelMixFrom.ChannelMenu));
                    }

                    if (removeFromMix.Count == 1)
                    {
                        list.Add(RemoveFromChannelMixMenu(channel, removeFromMix[0], EditChannelMixFrom.ChannelMenu));
                    }
                }

                if (!isChromecast)
                {
                    list.Add(GetShareMenu(channel));
                }
            }

            // Log the opening of the channel menu
            segmentLogger.Track(new LogChannelMenuOpened(from));
            // The open event is logged for mix and non-mix menus alike, before the list is
            // returned.
            return list;
        }


        /// <summary>
        /// Used to construct an options menu for a list of artists shown from an overlay button
        /// </summary>
        /// <param name="anchor"></param>
        /// <param name="artists"></param>
        /// <param name="options"></param>
        /// <param name="contextChannel"></param>
        /// <param name="callBackAction"></param>
        /// <returns></returns>
        public virtual List<PopupMenuItem> GetOverlayArtistListMenuOptions(IAnchor anchor,
                                                                           IImmutableList<Artist> artists,
                                                                           PopupBuilderOptions options, Channel contextChannel,
                                                                           Action<IAnchor, Artist, PopupBuilderOptions, Channel> callBackAction)
        {
            var list = new List<PopupMenuItem>();

            // Several artists become one entry per artist, labelled with the name, and choosing
            // one hands that artist back through the callback, which can build a per-artist menu.
            // One artist goes straight to its info options.
            if (artists.Count > 1)
            {
                list.AddRange(artists.Select(artist =>
                    new PopupMenuItem(artist.Name, () =>
                    {
                        callBackAction(anchor, artist, options, contextChannel);
                    }, 16)).ToArray());
            }
            else
            {
                // First() throws InvalidOperationException on an empty list, so callers must pass
                // at least one artist.
                list.AddRange(GetArtistInfoMenuOptions(artists.First(), options, contextChannel));
            }

            return list;
        }

        /// <summary>
        /// Constructs a list of options for a dynamic player like button,
        /// allowing the user to toggle the like value of channels, tracks and artists
        /// </summary>
        /// <param name="anchor"></param>
        /// <param name="channel"></param>
        /// <param name="track"></param>
        /// <param name="likeMenuItems"></param>
        /// <param name="multipleArtistsAction"></param>
        /// <returns></returns>
        public virtual List<PopupMenuItem> GetPlayerLikeMenuOptions(IAnchor anchor,
                                                                    Channel channel,
                                                                    ITrack track,
                                                                    LikeMenuItem likeMenuItems,
                                                                    Action<IAnchor, IImmutableList<Artist>, Channel> multipleArtistsAction,
                                                                    LikeStatusChangedFrom changedFrom)
        {
            var list = new List<PopupMenuItem>();
            // LikeMenuItem is treated as flags: each set bit adds one entry, in the order channel,
            // artist, track, and unset bits add nothing.
            if ((likeMenuItems & LikeMenuItem.Channel) != 0)
            {
                var channelLikeItem = GetChannelLikeStatusMenu(channel,
                    status => SetLikeStatus(channel, status, changedFrom, channel));
                list.Add(channelLikeItem);
            }
            if ((likeMenuItems & LikeMenuItem.Artist) != 0)
            {
                // The artist and track branches read from track, so it must be non-null whenever
                // either flag is set.
                var artists = track.Artists;
                PopupMenuItem artistLikeItem;
                // With several artists a single "view artists" entry defers to the caller's
                // callback rather than offering a like toggle for one artist.
                if (artists.Count > 1)
                {
                    artistLikeItem = new PopupMenuItem(Strings.ViewArtists, () =>
                    {
                        multipleArtistsAction(anchor, artists, channel);
                    }, 16);
                }
                else
                {
                    // Here only the like toggle is offered, with no block entry. An empty artist
                    // list makes First() throw.
                    var artist = artists.First();
                    artistLikeItem = artist.LikeStatus != Communication.Galaxie.LikeStatus.Like
                        ? new PopupMenuItem(Strings.AddToMyArtistsPopupMenuLabel, () =>
                            {
                                SetLikeStatus(artist, Communication.Galaxie.LikeStatus.Like, changedFrom, channel);
                            }, 5)
                        : new PopupMenuItem(Strings.RemoveFromMyArtistsPopupMenuLabel, () =>
                        {
                            SetLikeStatus(artist, Communication.Galaxie.LikeStatus.Neutral, changedFrom, channel);
                        }, 4);
                }
                list.Add(artistLikeItem);
            }
            // A track whose status is Block or Neutral shows "add to my tracks"; only a liked
            // track shows "remove", which sets Neutral.
            if ((likeMenuItems & LikeMenuItem.Track) != 0)
            {
                var trackLikeItem = track.LikeStatus != Communication.Galaxie.LikeStatus.Like
                    ? new PopupMenuItem(Strings.AddToMyTracksPopupMenuLabel, () =>
                        {
                            SetLikeStatus(track, Communication.Galaxie.LikeStatus.Like, changedFrom, channel);
                        }, 5)
                    : new PopupMenuItem(Strings.RemoveFromMyTracksPopupMenuLabel, () =>
                    {
                        SetLikeStatus(track, Communication.Galaxie.LikeStatus.Neutral, changedFrom, channel);
                    }, 4);
                list.Add(trackLikeItem);
            }
            return list;
        }

        /// <summary>
        /// Rename receives the whole profile, while reset and delete receive only its Id.
        /// </summary>
        public virtual List<PopupMenuItem> GetProfileSelectionMenuOptions(UserProfile profile,
            Action<UserProfile> renameProfileAction,
            Action<string> resetProfileAction,
            Action<string> deleteProfileAction)
        {
            var menuItems = new List<PopupMenuItem>
            {
                new PopupMenuItem(Strings.RenameProfile,() =>
                {
                    renameProfileAction(profile);
                }, 11),
                new PopupMenuItem(Strings.ResetProfileLabel, () =>
                {
                    resetProfileAction(profile.Id);
                }, 12)
            };

            // A null delete callback leaves the delete entry out, so the menu then has only rename
            // and reset.
            if (deleteProfileAction != null)
            {
                menuItems.Add(new PopupMenuItem(Strings.DeleteProfileLabel, () =>
                {
                    deleteProfileAction(profile.Id);
                }, 13));
            }

            return menuItems;
        }

        /// <summary>
        /// Without the Premium flag this returns an empty list. With it, a blocked track gets "add
        /// to my tracks" plus "unblock track", and a liked one gets "remove from my tracks" plus
        /// "block track".
        /// </summary>
        public virtual List<PopupMenuItem> GetTrackInfoMenuOptions(ITrack track, PopupBuilderOptions options, Channel contextChannel)
        {
            var list = new List<PopupMenuItem>();
            if ((options & PopupBuilderOptions.Premium) == PopupBuilderOptions.Premium)
            {
                var addRemoveMenuItem = track.LikeStatus != Communication.Galaxie.LikeStatus.Like
                    ? new PopupMenuItem(Strings.AddToMyTracksPopupMenuLabel, () =>
                        {
                            SetLikeStatus(track, Communication.Galaxie.LikeStatus.Like, LikeStatusChangedFrom.Arrow, contextChannel);
                        }, 5)
                    : new PopupMenuItem(Strings.RemoveFromMyTracksPopupMenuLabel, () =>
                    {
                        SetLikeStatus(track, Communication.Galaxie.LikeStatus.Neutral, LikeStatusChangedFrom.Arrow, contextChannel);
                    }, 4);

                var blockMenuItem = track.LikeStatus == Communication.Galaxie.LikeStatus.Block
                    ? new PopupMenuItem(Strings.UnblockTrackPopupMenuLabel, () =>
                    {
                        SetLikeStatus(track, Communication.Galaxie.LikeStatus.Neutral, LikeStatusChangedFrom.Arrow, contextChannel);
                    }, 4)
                    : new PopupMenuItem(Strings.BlockTrackPopupMenuLabel, () =>
                    {
                        SetLikeStatus(track, Communication.Galaxie.LikeStatus.Block, LikeStatusChangedFrom.Arrow, contextChannel);
                    }, 6);

                list.Add(addRemoveMenuItem);
                list.Add(blockMenuItem);
            }

            return list;
        }

        /// <summary>
        /// Used to construct menu options for a list of artists
        /// </summary>
        /// <param name="artists"></param>
        /// <param name="changedFrom"></param>
        /// <returns></returns>
        public List<PopupMenuItem> GetArtistLikeOptions(IImmutableList<Artist> artists,
                                                        LikeStatusChangedFrom changedFrom,
                                                        Channel contextChannel)
        {
            // Each entry is labelled only with the artist's name; tapping it switches Like to
            // Neutral, or any other status, Block included, to Like.
            var popupMenuItems = artists.Select(artist =>
            {
                if (artist.LikeStatus == Communication.Galaxie.LikeStatus.Like)
                {
                    return new PopupMenuItem(artist.Name, () =>
                    {
                        SetLikeStatus(artist, Communication.Galaxie.LikeStatus.Neutral, changedFrom, contextChannel);
                    }, 4);
                }
                else
                {
                    return new PopupMenuItem(artist.Name, () =>
                    {
                        SetLikeStatus(artist, Communication.Galaxie.LikeStatus.Like, changedFrom, contextChannel);
                    }, 5);
                }
            });

            // ToList runs the Select once, so each lambda keeps its own artist from this pass.
            return popupMenuItems.ToList();
        }

        /// <summary>
        /// The label is the localized add text formatted with the mix name under the current
        /// culture.
        /// </summary>
        private PopupMenuItem AddToChannelMixMenu(Channel channelToAdd, Channel mix, EditChannelMixFrom from)
        {
            return new PopupMenuItem(
                string.Format(CultureInfo.CurrentCulture, Strings.AddToText, mix.Name),
                async () =>
                {
                    var result = await mixManager.AddChannelToMix(channelToAdd, mix);
                    // Only MixFull and Success are tracked; any other result of the add ends with
                    // no log event.
                    switch (result)
                    {
                        case AddChannelToMixResult.MixFull:
                            segmentLogger.Track(new LogChannelMixReachedMixLimit(from, mix.Id, channelToAdd.Id));
                            break;

                        case AddChannelToMixResult.Success:
                            segmentLogger.Track(new LogChannelMixAddedChannel(from, mix.Id, channelToAdd.Id));
                            break;
                    }
                }, 19);
        }

        /// <summary>
        /// The bool tells the command manager whether the menu was opened from the inline player.
        /// </summary>
        private PopupMenuItem GetChannelFineTune(Channel channel, ChannelMenuFrom from)
        {
            return new PopupMenuItem(
                Strings.ViewChannelInfoFineTuneLabel,
                () =>
                {
                    commandManager.NavigateToFineTuneInChannelInfo(from == ChannelMenuFrom.PlayingInline, channel);
                }, 17);
        }

        /// <summary>
        /// The trailing 0 is passed through to NavigateToChannelInfo unchanged.
        /// </summary>
        private PopupMenuItem GetChannelInfoMenu(Channel channel, ChannelMenuFrom from)
        {
            return new PopupMenuItem(
                Strings.ViewChannelInfoPopupMenuLabel,
                () =>
                {
                    commandManager.NavigateToChannelInfo(channel.Id, from == ChannelMenuFrom.PlayingInline, 0);
                }, 8);
        }

        /// <summary>
        /// Only a liked channel offers removal, which sets Neutral; any other status offers "add",
        /// which sets Like. The caller's action decides how the new status is applied.
        /// </summary>
        private PopupMenuItem GetChannelLikeStatusMenu(Channel channel, Action<Communication.Galaxie.LikeStatus> action)
        {
            if (channel.LikeStatus == Communication.Galaxie.LikeStatus.Like)
            {
                return new PopupMenuItem(Strings.RemoveFromMyChannelsPopupMenuLabel, () =>
                {
                    action(Communication.Galaxie.LikeStatus.Neutral);
                }, 4);
            }
            else
            {
                return new PopupMenuItem(Strings.AddToMyChannelsPopupMenuLabel, () =>
                {
                    action(Communication.Galaxie.LikeStatus.Like);
                }, 5);
            }
        }

        /// <summary>
        /// The edit-mix entry is always appended last. Play is offered only when the mix has at
        /// least one channel, so an empty mix that is not tuned gets only the edit entry.
        /// </summary>
        private List<PopupMenuItem> GetChannelMixMenuOptions(Channel channel, bool showTuneOption, Action<Channel> tuneAction, Action stopAction)
        {
            var list = new List<PopupMenuItem>();
            if (showTuneOption)
            {
                if (lineupManager.TunedChannel == channel && lineupManager.TunedState == TunedState.Tuned)
                {
                    list.Add(GetChannelStopMenu(stopAction));
                }
                else if (!mixManager.GetChannelsInMix(channel).IsEmpty)
                {
                    list.Add(GetChannelPlayMenu(channel, tuneAction));
                }
            }

            list.Add(GetEditChannelMixMenu(channel));
            return list;
        }

        /// <summary>
        /// For a mix the label is the play text formatted with the mix name; any other channel gets
        /// the plain play-channel label.
        /// </summary>
        private PopupMenuItem GetChannelPlayMenu(Channel channel, Action<Channel> tuneAction)
        {
            return new PopupMenuItem(
                channel.ChannelType == Communication.Galaxie.ChannelType.Mix ?
                string.Format(CultureInfo.CurrentCulture, Strings.PlaySomethingText,
                channel.Name) :
                Strings.PlayChannelPopupMenuLabel,
                () =>
                {
                    tuneAction(channel);
                }, 1);
        }

        private PopupMenuItem GetChannelStopMenu(Action stopAction)
        {
            // The caller's stop action is used directly as the item action, without a wrapper.
            return new PopupMenuItem(Strings.StopChannelPopupMenuLabel, stopAction, 2);
        }

        /// <summary>
        /// Opens the mix editor; the label is the localized edit text formatted with the mix name.
        /// </summary>
        private PopupMenuItem GetEditChannelMixMenu(Channel mix)
        {
            return new PopupMenuItem(
                String.Format(CultureInfo.CurrentCulture, Strings.EditSomethingText, mix.Name),
                () =>
                {
                    commandManager.NavigateToEditChannelMix(mix);
                }, 18);
        }

        /// <summary>
        /// The history view gets the channel name and the tune event id captured when the menu was
        /// built.
        /// </summary>
        private PopupMenuItem GetPlayedTracksMenu(Channel channel, string tuneEventDetailId)
        {
            return new PopupMenuItem(
                Strings.ViewPlayedTracksPopupMenuLabel,
                () =>
                {
                    commandManager.NavigateToHistoryDetail(channel.Name, tuneEventDetailId);
                }, 14);
        }

        /// <summary>
        /// The share is tagged as coming from the channel options menu.
        /// </summary>
        private PopupMenuItem GetShareMenu(Channel channel)
        {
            return new PopupMenuItem(Strings.ShareChannelOptionMenuItem,
                () =>
                {
                    shareMusic.ShareChannel(channel, ShareFrom.ChannelOptionsMenu);
                }, 7);
        }

        /// <summary>
        /// Unlike the add entry, this action does not await a result, and the label is the remove
        /// text with the mix name.
        /// </summary>
        private PopupMenuItem RemoveFromChannelMixMenu(Channel channelToRemove, Channel mix, EditChannelMixFrom from)
        {
            return new PopupMenuItem(
                String.Format(CultureInfo.CurrentCulture, Strings.RemoveFromText, mix.Name),
                () =>
                {
                    // The removal event is tracked before the removal is requested, so it is
                    // logged whatever the removal then does.
                    segmentLogger.Track(new LogChannelMixRemovedChannel(from, mix.Id, channelToRemove.Id));
                    mixManager.RemoveChannelFromMix(channelToRemove, mix);
                }, 20);
        }

        /// <summary>
        /// Single path for every like change made from these menus. Depending on feature flags and
        /// item type, it either shows a limited-feature dialog in place of the change or forwards
        /// the change to the favorite manager.
        /// </summary>
        private void SetLikeStatus(ILikeable likeable, Communication.Galaxie.LikeStatus likeStatus,
                                   LikeStatusChangedFrom from, Channel contextChannel)
        {
            // Both conditions must hold for the channel dialog. With the channel gate on but a
            // non-channel item, control falls through to the track/artist gate check below; a
            // channel is never held back by the track/artist gate.
            if (featureService.GetFeature<LikeChannelBlockFeature>().FeatureEnabled && likeable is Channel)
            {
                limitedFeatureDialog.ShowFreeFeatureDialog(LimitedFreeFeatureType.ChannelFromOptions);
            }
            else if (featureService.GetFeature<LikeTrackArtistBlockFeature>().FeatureEnabled && likeable is not Channel)
            {
                // Under the track and artist gate, setting Block shows the plain Artist or Song
                // dialog, and any other status shows the caution variant. An item that is neither
                // Artist nor ITrack gets no dialog and no change.
                if (likeable is Artist)
                {
                    limitedFeatureDialog.ShowFreeFeatureDialog(
                        likeStatus == Communication.Galaxie.LikeStatus.Block ?
                        LimitedFreeFeatureType.Artist : LimitedFreeFeatureType.ArtistCaution);
                }
                else if (likeable is ITrack)
                {
                    limitedFeatureDialog.ShowFreeFeatureDialog(
                        likeStatus == Communication.Galaxie.LikeStatus.Block ?
                        LimitedFreeFeatureType.Song : LimitedFreeFeatureType.SongCaution);
                }
            }
            else
            {
                // The favorite manager receives where the change came from and the context
                // channel, so the same artist or track change can carry a different channel
                // depending on the menu.
                var callback = favoriteManager.SetLikeStatus(likeable, likeStatus, from, contextChannel);
                // Any failure reported through OnOtherwise is shown to the user through the alert
                // message.
                callback.OnOtherwise += (Communication.Galaxie.Model.Error error) => alertMessage.Display(error);
            }
        }

        /// <summary>
        /// The flags are combined with bitwise OR: (true, false) gives Premium, (false, true) gives
        /// Vibes, both true give Premium | Vibes, and both false give None.
        /// </summary>
        internal static PopupBuilderOptions MakePopupBuilderOptions(bool isPremium, bool hasVibes)
        {
            PopupBuilderOptions options = PopupBuilderOptions.None;
            if (isPremium)
            {
                options |= PopupBuilderOptions.Premium;
            }
            if (hasVibes)
            {
                options |= PopupBuilderOptions.Vibes;
            }
            return options;
        }

        /// <summary>
        /// Maps account state to one flag at most: BasicWithVibes gives Vibes, PremiumWithVibes
        /// gives Premium, and BasicNoVibes gives None.
        /// </summary>
        internal static PopupBuilderOptions MakePopupBuilderOptions(Galaxie.Core.Constant.AccountFeatureState state)
        {
            switch (state)
            {
                case AccountFeatureState.BasicNoVibes:
                    return PopupBuilderOptions.None;
                case AccountFeatureState.BasicWithVibes:
                    return PopupBuilderOptions.Vibes;
                case AccountFeatureState.PremiumWithVibes:
                    return PopupBuilderOptions.Premium;
                // Any state not listed above also maps to None, so the builders then leave out
                // Premium-only entries.
                default:
                    return PopupBuilderOptions.None;
            }
        }
    }
}
