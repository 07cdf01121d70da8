/*
 * Shows upsell dialogs when a user reaches a limited feature. Each Show method first logs a
 * Segment tracking event. It then builds a StyledDialogBuilder with buttons, and for known types
 * an icon, title and message. A background comes from a platform-dependent resource name. The
 * built dialog is passed to the dialog presenter. The button callbacks go back through the command
 * manager to navigate to log on, account creation or subscription. The three injected services are
 * the only state, and the constructor requires all of them.
 */
using System;
using Communication.Segment;
using Communication.Segment.SegmentLogs;
using Galaxie.Core.Command;
using Galaxie.Core.Page.Dialog;
using Stingray.UI.Dialog;
using Stingray.UI.Widget;
using Stingray.UI.Core.API.Utils;
using Stingray.UI.Device;

namespace Galaxie.Core.Page.Component
{
    public class LimitedFeaturePopup : ILimitedFeaturePopup
    {
        private readonly ICommandManager commandManager;
        private readonly IDialogPresenter dialogPresenter;
        private readonly ISegmentLogger segmentLogger;

        /// <summary>
        /// Each dependency is checked, and the first null one throws ArgumentNullException naming
        /// that parameter.
        /// </summary>
        public LimitedFeaturePopup(IDialogPresenter dialogPresenter, ICommandManager commandManager, ISegmentLogger segmentLogger)
        {
            this.dialogPresenter = dialogPresenter ?? throw new ArgumentNullException(nameof(dialogPresenter));
            this.commandManager = commandManager ?? throw new ArgumentNullException(nameof(commandManager));
            this.segmentLogger = segmentLogger ?? throw new ArgumentNullException(nameof(segmentLogger));
        }

        public void ShowFreeFeaturePopup(LimitedFreeFeatureType type)
        {
            // The event is tracked before the dialog is built, so it is logged for every call,
            // including types with no case below.
            segmentLogger.Track(new LogLimitedFreeFeaturePopup(type));

            var builder = new StyledDialogBuilder();
            
            var logInButton = new DialogButton(Resources.Strings.LimitedFeatureLoginButton, DialogButtonStyle.Primary, AlreadyMemberButtonClick);
            var createAccountButton = new DialogButton(Resources.Strings.LimitedFeatureCreateFreeAccountButton, DialogButtonStyle.Tertiary, CreateAccountButtonClick);
            // Create-account is added before log-in, and the buttons appear in the order they are
            // added.
            builder.AddButton(createAccountButton);
            builder.AddButton(logInButton);

            // This default background is kept by SkipTrack, SkippedTracks, ThumbsUpTrack,
            // ThumbsUpedTracks and any type without a case. Skip sets the same image explicitly.
            var image =
                Images.BackgroundPopupSkipTrack;
            // Each case sets an icon, an upper-cased title and a message. The title uses ToUpper,
            // so the casing follows the current culture. Channel switches to the channel
            // background. All four artist cases switch to the artist background.
            switch (type)
            {
                case LimitedFreeFeatureType.Channel:
                    builder.AddDialogIcon(DialogIconType.LikeChannel);
                    builder.SetTitle(Resources.Strings.LimitedFeatureAddToMyChannelsTitle.ToUpper());
                    builder.SetMessage(Resources.Strings.LimitedFeatureAddToMyChannelsMessage);
                    image =
                        Images.BackgroundPopupChannel;
                    break;
                case LimitedFreeFeatureType.SkipArtist:
                    // BlockArtist has no animation name in DialogIconHelper, so the dialog's
                    // custom icon is null here and in the other block cases.
                    builder.AddDialogIcon(DialogIconType.BlockArtist);
                    builder.SetTitle(Resources.Strings.LimitedFeatureBlockArtistTitle.ToUpper());
                    builder.SetMessage(Resources.Strings.LimitedFeatureBlockArtistMessage);
                    image =
                        Images.BackgroundPopupArtist;
                    break;
                case LimitedFreeFeatureType.SkipTrack:
                    builder.AddDialogIcon(DialogIconType.BlockTrack);
                    builder.SetTitle(Resources.Strings.LimitedFeatureBlockTrackTitle.ToUpper());
                    builder.SetMessage(Resources.Strings.LimitedFeatureBlockTrackMessage);
                    break;
                case LimitedFreeFeatureType.SkippedArtists:
                    builder.AddDialogIcon(DialogIconType.BlockArtist);
                    builder.SetTitle(Resources.Strings.LimitedFeatureBlockedArtistsTitle.ToUpper());
                    builder.SetMessage(Resources.Strings.LimitedFeatureBlockedArtistsMessage);
                    image =
                        Images.BackgroundPopupArtist;
                    break;
                case LimitedFreeFeatureType.SkippedTracks:
                    builder.AddDialogIcon(DialogIconType.BlockTrack);
                    builder.SetTitle(Resources.Strings.LimitedFeatureBlockedTracksTitle.ToUpper());
                    builder.SetMessage(Resources.Strings.LimitedFeatureBlockedTracksMessage);
                    break;
                case LimitedFreeFeatureType.ThumbsUpArtist:
                    builder.AddDialogIcon(DialogIconType.LikeArtist);
                    builder.SetTitle(Resources.Strings.LimitedFeatureLikeArtistTitle.ToUpper());
                    builder.SetMessage(Resources.Strings.LimitedFeatureLikeArtistMessage);
                    image =
                        Images.BackgroundPopupArtist;
                    break;
                case LimitedFreeFeatureType.ThumbsUpTrack:
                    builder.AddDialogIcon(DialogIconType.LikeTrack);
                    builder.SetTitle(Resources.Strings.LimitedFeatureLikeTrackTitle.ToUpper());
                    builder.SetMessage(Resources.Strings.LimitedFeatureLikeTrackMessage);
                    break;
                case LimitedFreeFeatureType.ThumbsUpedArtists:
                    builder.AddDialogIcon(DialogIconType.LikeArtist);
                    builder.SetTitle(Resources.Strings.LimitedFeatureLikedArtistsTitle.ToUpper());
                    builder.SetMessage(Resources.Strings.LimitedFeatureLikedArtistsMessage);
                    image =
                        Images.BackgroundPopupArtist;
                    break;
                case LimitedFreeFeatureType.ThumbsUpedTracks:
                    builder.AddDialogIcon(DialogIconType.LikeTrack);
                    builder.SetTitle(Resources.Strings.LimitedFeatureLikedTracksTitle.ToUpper());
                    builder.SetMessage(Resources.Strings.LimitedFeatureLikedTracksMessage);
                    break;
                case LimitedFreeFeatureType.Skip:
                    builder.AddDialogIcon(DialogIconType.Skip);
                    builder.SetTitle(Resources.Strings.LimitedFeatureSkipTitle.ToUpper());
                    builder.SetMessage(Resources.Strings.LimitedFeatureSkipMessage);
                    image = Images.BackgroundPopupSkipTrack;
                    break;
            }

            // On iOS the name gets ".jpg" added, and elsewhere it is used bare. For example,
            // Channel on iOS loads BackgroundPopupChannel + ".jpg".
            var backgroundImage = Image.FromResource(image + (DeviceUtils.Platform == Platform.iOS ? ".jpg" : ""));

            builder.SetBackground(backgroundImage, 1.0f);

            dialogPresenter.Show(builder.Build());
        }

        /// <summary>
        /// The upgrade button is added before log-in, and the background is always the upgrade
        /// image. Only AudioQuality gets an icon, title and message. Any other type shows just the
        /// background and the two buttons, after its event is logged.
        /// </summary>
        public void ShowPaidFeaturePopup(LimitedPaidFeatureType type)
        {
            segmentLogger.Track(new LogLimitedPaidFeaturePopup(type));
            
            var builder = new StyledDialogBuilder();
            var upgradeButton = new DialogButton(Resources.Strings.LimitedFeatureUpgradeButton, DialogButtonStyle.Tertiary, UpgradeButtonClick);
            var logInButton = new DialogButton(Resources.Strings.LimitedFeatureLoginButton, DialogButtonStyle.Primary, AlreadyMemberButtonClick);
            var backgroundImage = Image.FromResource(Images.BackgroundPopupUpgrade + (DeviceUtils.Platform == Platform.iOS ? ".jpg" : ""));

            builder.SetBackground(backgroundImage, 1.0f);
            builder.AddButton(upgradeButton);
            builder.AddButton(logInButton);
            if (type == LimitedPaidFeatureType.AudioQuality)
            {
                builder.AddDialogIcon(DialogIconType.AudioQuality);
                builder.SetTitle(Resources.Strings.LimitedFeatureAudioQualityTitle.ToUpper());
                builder.SetMessage(Resources.Strings.LimitedFeatureAudioQualityMessage);
            }
            dialogPresenter.Show(builder.Build());
        }

        /// <summary>
        /// Shared by the log-in button of both popups.
        /// </summary>
        private void AlreadyMemberButtonClick()
        {
            commandManager.NavigateToLogOn();
        }
        
        private void CreateAccountButtonClick()
        {
            // Passes false as the single flag of NavigateToCreateAccount.
            commandManager.NavigateToCreateAccount(false);
        }

        private void UpgradeButtonClick()
        {
            // Every paid popup reports PlayerSettings as the upgrade source, whatever feature type
            // opened it.
            commandManager.NavigateToSubscription(true, UpgradeFrom.PlayerSettings, "", "");
        }
    }
}
