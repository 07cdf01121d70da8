/*
 * Shows the upsell dialogs that appear when a limited free or paid feature is used. Each Show
 * method first tracks a popup event through the segment logger. It then fills a
 * StyledDialogBuilder with buttons, an icon, an upper-cased title, a message and a fill-mode
 * background image over a dark color, and hands the built dialog to the dialog presenter. The
 * button callbacks only navigate through the command manager: to log on, to create an account or
 * to the subscription page.
 */
using Galaxie.Core.Command;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Resources;
using Communication.Segment;
using Communication.Segment.SegmentLogs;
using Stingray.UI.Device;
using Stingray.UI.Dialog;
using Stingray.UI.Graphic;
using Stingray.UI.Widget;
using System;

namespace Galaxie.Core.Page.Dialog
{
    public class LimitedFeatureDialog : ILimitedFeatureDialog
    {
        private readonly ICommandManager commandManager;
        private readonly IDialogPresenter dialogPresenter;
        private readonly ISegmentLogger segmentLogger;

        /// <summary>
        /// The same color is placed under the background image of both dialog kinds.
        /// </summary>
        private readonly Color backgroundColor = Galaxie.Core.Constant.UI.Colors.BlackDialog;

        /// <summary>
        /// All three dependencies are required; a null one throws ArgumentNullException at
        /// construction rather than on first use.
        /// </summary>
        public LimitedFeatureDialog(IDialogPresenter dialogPresenter, ICommandManager commandManager, ISegmentLogger segmentLogger)
        {
            this.dialogPresenter = dialogPresenter ?? throw new ArgumentNullException(nameof(dialogPresenter));
            this.commandManager = commandManager ?? throw new ArgumentNullException(nameof(commandManager));
            this.segmentLogger = segmentLogger ?? throw new ArgumentNullException(nameof(segmentLogger));
        }

        /// <summary>
        /// The event is logged before anything is built, so it is recorded even if building or
        /// showing the dialog throws later.
        /// </summary>
        public void ShowFreeFeatureDialog(LimitedFreeFeatureType type)
        {
            segmentLogger.Track(new LogLimitedFreeFeaturePopup(type));

            StyledDialogBuilder builder = new StyledDialogBuilder(StyledDialogStyles.LimitedFeatureDialogStyle);
            DialogButton loginButton = new DialogButton(Strings.LimitedFeatureLoginButton, DialogButtonStyle.Secondary, AlreadyMemberButtonClick);
            DialogButton createAccountButton = new DialogButton(Strings.LimitedFeatureCreateFreeAccountButton, DialogButtonStyle.Primary, CreateAccountButtonClick);
            // Buttons are added create-account first, then log-in, and the builder receives them
            // in that order.
            builder.AddButton(createAccountButton);
            builder.AddButton(loginButton);
            // Default background, which stays in place for any type the switch does not list. Such
            // a type also gets no icon, title or message.
            var backgroundImage = Images.BackgroundPopupSkipTrack;

            switch (type)
            {
                case LimitedFreeFeatureType.LikeChannel:
                    // Called as a static method. It returns the same builder instance, so ignoring
                    // the result is enough. Singular and plural cases share an icon, such as
                    // BlockArtist for both BlockArtist and BlockedArtists.
                    DialogIconHelper.AddDialogIcon(builder, DialogIconType.LikeChannel);
                    // ToUpper uses the current culture, so the title's casing follows the device
                    // locale.
                    builder.SetTitle(Strings.LimitedFeatureAddToMyChannelsTitle.ToUpper());
                    builder.SetMessage(Strings.LimitedFeatureAddToMyChannelsMessage);
                    backgroundImage = Images.BackgroundPopupChannel;
                    break;
                case LimitedFreeFeatureType.BlockArtist:
                    DialogIconHelper.AddDialogIcon(builder, DialogIconType.BlockArtist);
                    builder.SetTitle(Strings.LimitedFeatureBlockArtistTitle.ToUpper());
                    builder.SetMessage(Strings.LimitedFeatureBlockArtistMessage);
                    backgroundImage = Images.BackgroundPopupArtist;
                    break;
                case LimitedFreeFeatureType.BlockTrack:
                    DialogIconHelper.AddDialogIcon(builder, DialogIconType.BlockTrack);
                    builder.SetTitle(Strings.LimitedFeatureBlockTrackTitle.ToUpper());
                    builder.SetMessage(Strings.LimitedFeatureBlockTrackMessage);
                    backgroundImage = Images.BackgroundPopupTrack;
                    break;
                case LimitedFreeFeatureType.BlockedArtists:
                    DialogIconHelper.AddDialogIcon(builder, DialogIconType.BlockArtist);
                    builder.SetTitle(Strings.LimitedFeatureBlockedArtistsTitle.ToUpper());
                    builder.SetMessage(Strings.LimitedFeatureBlockedArtistsMessage);
                    backgroundImage = Images.BackgroundPopupArtist;
                    break;
                case LimitedFreeFeatureType.BlockedTracks:
                    DialogIconHelper.AddDialogIcon(builder, DialogIconType.BlockTrack);
                    builder.SetTitle(Strings.LimitedFeatureBlockedTracksTitle.ToUpper());
                    builder.SetMessage(Strings.LimitedFeatureBlockedTracksMessage);
                    backgroundImage = Images.BackgroundPopupTrack;
                    break;
                case LimitedFreeFeatureType.LikeArtist:
                    DialogIconHelper.AddDialogIcon(builder, DialogIconType.LikeArtist);
                    builder.SetTitle(Strings.LimitedFeatureLikeArtistTitle.ToUpper());
                    builder.SetMessage(Strings.LimitedFeatureLikeArtistMessage);
                    backgroundImage = Images.BackgroundPopupArtist;
                    break;
                case LimitedFreeFeatureType.LikeTrack:
                    DialogIconHelper.AddDialogIcon(builder, DialogIconType.LikeTrack);
                    builder.SetTitle(Strings.LimitedFeatureLikeTrackTitle.ToUpper());
                    builder.SetMessage(Strings.LimitedFeatureLikeTrackMessage);
                    backgroundImage = Images.BackgroundPopupTrack;
                    break;
                case LimitedFreeFeatureType.LikedArtists:
                    DialogIconHelper.AddDialogIcon(builder, DialogIconType.LikeArtist);
                    builder.SetTitle(Strings.LimitedFeatureLikedArtistsTitle.ToUpper());
                    builder.SetMessage(Strings.LimitedFeatureLikedArtistsMessage);
                    backgroundImage = Images.BackgroundPopupArtist;
                    break;
                case LimitedFreeFeatureType.LikedTracks:
                    DialogIconHelper.AddDialogIcon(builder, DialogIconType.LikeTrack);
                    builder.SetTitle(Strings.LimitedFeatureLikedTracksTitle.ToUpper());
                    builder.SetMessage(Strings.LimitedFeatureLikedTracksMessage);
                    backgroundImage = Images.BackgroundPopupTrack;
                    break;
                case LimitedFreeFeatureType.Skip:
                    DialogIconHelper.AddDialogIcon(builder, DialogIconType.Skip);
                    builder.SetTitle(Strings.LimitedFeatureSkipTitle.ToUpper());
                    builder.SetMessage(Strings.LimitedFeatureSkipMessage);
                    backgroundImage = Images.BackgroundPopupSkipTrack;
                    break;
                default:
                    break;
            }
            
            // On iOS the resource name gets a ".jpg" extension; other platforms use the bare name.
            var image = Image.FromResource(backgroundImage + (DeviceUtils.Platform == Platform.iOS ? ".jpg" : ""));

            var styledDialogBackground_ = new StyledDialogBackground
            {
                Image = image, 
                ImageType = DialogBackgroundImageType.Fill,
                Color = backgroundColor
            };
            
            builder.SetBackground(styledDialogBackground_);

            // Showing is left to the presenter; this class keeps no reference to the built dialog.
            dialogPresenter.Show(builder.Build());
        }

        /// <summary>
        /// Background and both buttons, upgrade then log-in, are set for every type. Only
        /// AudioQuality adds an icon, a title and a message, so any other type shows just the
        /// buttons over the upgrade background.
        /// </summary>
        public void ShowPaidFeatureDialog(LimitedPaidFeatureType type)
        {
            segmentLogger.Track(new LogLimitedPaidFeaturePopup(type));

            StyledDialogBuilder builder = new StyledDialogBuilder(StyledDialogStyles.LimitedFeatureDialogStyle);
            DialogButton upgradeButton = new DialogButton(Strings.LimitedFeatureUpgradeButton, DialogButtonStyle.Primary, UpgradeButtonClick);
            DialogButton loginButton = new DialogButton(Strings.LimitedFeatureLoginButton, DialogButtonStyle.Secondary, AlreadyMemberButtonClick);

            // The upgrade background is fixed for all paid types, unlike the free dialog, where it
            // depends on the type.
            var image = Image.FromResource(Images.BackgroundPopupUpgrade + (DeviceUtils.Platform == Platform.iOS ? ".jpg" : ""));

            var styledDialogBackground_ = new StyledDialogBackground
            {
                Image = image, 
                ImageType = DialogBackgroundImageType.Fill,
                Color = backgroundColor
            };
            
            builder.SetBackground(styledDialogBackground_);
            
            builder.AddButton(upgradeButton);
            builder.AddButton(loginButton);

            if (type == LimitedPaidFeatureType.AudioQuality)
            {
                DialogIconHelper.AddDialogIcon(builder, DialogIconType.AudioQuality);
                builder.SetTitle(Strings.LimitedFeatureAudioQualityTitle.ToUpper());
                builder.SetMessage(Strings.LimitedFeatureAudioQualityMessage);
            }
            
            dialogPresenter.Show(builder.Build());
        }

        /// <summary>
        /// Used as the secondary button by both dialogs.
        /// </summary>
        private void AlreadyMemberButtonClick()
        {
            commandManager.NavigateToLogOn();
        }

        /// <summary>
        /// Create-account navigation is called with false; only the free dialog offers this button.
        /// </summary>
        private void CreateAccountButtonClick()
        {
            commandManager.NavigateToCreateAccount(false);
        }

        /// <summary>
        /// Marks the navigation as coming from UpgradeFrom.LimitedFeature and passes true and two
        /// empty strings, whose meaning is defined by the command manager.
        /// </summary>
        private void UpgradeButtonClick()
        {
            commandManager.NavigateToSubscription(true, UpgradeFrom.LimitedFeature, "", "");
        }
    }
}
