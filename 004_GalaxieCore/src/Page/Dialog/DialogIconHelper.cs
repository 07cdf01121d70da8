/*
 * Adds a styled dialog's icon, chosen by DialogIconType, as an extension on StyledDialogBuilder.
 * AddDialogIcon sorts each supported type into one of two paths. One path loads a static image
 * from a resource through GetDialogImage. The other builds a Lottie animation element through
 * GetDialogLottieElement, using the JSON name given by GetDialogLottieAnimName. Types outside both
 * groups throw. The static IsTesting flag can be set from outside but is read only here, where it
 * turns off the creation of animation elements.
 */
using Galaxie.Core.Constant.UI;
using Stingray.UI.Dialog;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using System;

namespace Galaxie.Core.Page.Dialog
{
    public static class DialogIconHelper
    {
        /// <summary>
        /// Fixed Height given to every animation element, whose width is left to SizeMode.Auto.
        /// </summary>
        private const int DIALOG_ANIM_ICON_SIZE = 180;
        private const string JSON_SUFFIX = ".json";

        /// <summary>
        /// When true, GetDialogLottieElement returns null for every type, so animated icons become
        /// a null custom icon and no JSON file is loaded.
        /// </summary>
        public static bool IsTesting { private get; set; } = false;

        /// <summary>
        /// Returns the same builder it was given so that calls can be chained; the caller's builder
        /// is changed in place either way.
        /// </summary>
        public static StyledDialogBuilder AddDialogIcon(this StyledDialogBuilder builder, DialogIconType dialogIcon)
        {
            switch (dialogIcon)
            {
                case DialogIconType.WarningApple:
                case DialogIconType.WarningAudioQuality:
                case DialogIconType.WarningChannelMix:
                case DialogIconType.WarningChromecast:
                case DialogIconType.WarningGooglePlay:
                case DialogIconType.WarningInvalidInformation:
                case DialogIconType.WarningIos:
                case DialogIconType.WarningGeneric:
                case DialogIconType.Channel:
                case DialogIconType.WarningChannel:
                case DialogIconType.Info:
                case DialogIconType.WarningProfile:
                case DialogIconType.PurchaseCompleted:
                case DialogIconType.WarningNetwork:
                case DialogIconType.WarningWifi:
                case DialogIconType.WarningQr:
                case DialogIconType.WarningPairing:
                case DialogIconType.WarningWatermark:
                case DialogIconType.WarningWebplayer:
                case DialogIconType.CustomerSupport:
                case DialogIconType.WarningEmail:
                case DialogIconType.WarningCamera:
                case DialogIconType.WarningMicrophone:
                case DialogIconType.BusinessLogin:
                    // Each type in this group has its own resource case in GetDialogImage, so none
                    // of them falls through to its null default.
                    builder.SetImage(GetDialogImage(dialogIcon));
                    break;

                case DialogIconType.Alert:
                case DialogIconType.LikeTrack:
                case DialogIconType.LikeChannel:
                case DialogIconType.LikeArtist:
                case DialogIconType.Skip:
                case DialogIconType.AudioQuality:
                case DialogIconType.BlockArtist:
                case DialogIconType.BlockTrack:
                case DialogIconType.AppRating:
                    // Alert, the Like types, Skip, AudioQuality and AppRating all have animation
                    // names. BlockArtist and BlockTrack have no entry in GetDialogLottieAnimName,
                    // so for those two, as in testing, SetCustomIcon receives null.
                    builder.SetCustomIcon(GetDialogLottieElement(dialogIcon));
                    break;
                default:
                    // An unlisted value throws here instead of producing a dialog with no icon.
                    throw new ArgumentOutOfRangeException(nameof(dialogIcon), dialogIcon, null);
            }

            return builder;
        }

        /// <summary>
        /// Maps each static-icon type one to one onto its resource image. Types with no case, such
        /// as the animated ones, return null.
        /// </summary>
        private static Image? GetDialogImage(DialogIconType dialogIconAnim)
        {
            switch (dialogIconAnim)
            {
                case DialogIconType.WarningApple:
                    return Image.FromResource(Images.WarningApple);
                case DialogIconType.WarningAudioQuality:
                    return Image.FromResource(Images.WarningAudioQuality);
                case DialogIconType.WarningChannelMix:
                    return Image.FromResource(Images.WarningChannelMix);
                case DialogIconType.WarningChromecast:
                    return Image.FromResource(Images.WarningChromecast);
                case DialogIconType.WarningGooglePlay:
                    return Image.FromResource(Images.WarningGooglePlay);
                case DialogIconType.WarningInvalidInformation:
                    return Image.FromResource(Images.WarningInvalidInformation);
                case DialogIconType.WarningIos:
                    return Image.FromResource(Images.WarningIos);
                case DialogIconType.WarningGeneric:
                    return Image.FromResource(Images.WarningGeneric);
                case DialogIconType.Channel:
                    return Image.FromResource(Images.Channel);
                case DialogIconType.WarningChannel:
                    return Image.FromResource(Images.WarningChannel);
                case DialogIconType.Info:
                    return Image.FromResource(Images.Info);
                case DialogIconType.WarningProfile:
                    return Image.FromResource(Images.WarningProfile);
                case DialogIconType.PurchaseCompleted:
                    return Image.FromResource(Images.PurchaseCompleted);
                case DialogIconType.WarningNetwork:
                    return Image.FromResource(Images.WarningNetwork);
                case DialogIconType.WarningWifi:
                    return Image.FromResource(Images.WarningWifi);
                case DialogIconType.WarningQr:
                    return Image.FromResource(Images.WarningQr);
                case DialogIconType.WarningPairing:
                    return Image.FromResource(Images.WarningPairing);
                case DialogIconType.WarningWatermark:
                    return Image.FromResource(Images.WarningWatermark);
                case DialogIconType.WarningWebplayer:
                    return Image.FromResource(Images.WarningWebplayer);
                case DialogIconType.CustomerSupport:
                    return Image.FromResource(Images.CustomerSupport);
                case DialogIconType.WarningEmail:
                    return Image.FromResource(Images.WarningEmail);
                case DialogIconType.WarningCamera:
                    return Image.FromResource(Images.WarningCamera);
                case DialogIconType.WarningMicrophone:
                    return Image.FromResource(Images.WarningMicrophone);
                case DialogIconType.BusinessLogin:
                    return Image.FromResource(Images.BusinessLogin);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Builds the animation file name by appending ".json" to the Images constant for the type.
        /// LikeArtist uses ArtistAnimation, Alert uses ErrorMessageAnimation and AppRating uses
        /// UpgradeAnimation, while types without an entry give null.
        /// </summary>
        private static string? GetDialogLottieAnimName(DialogIconType dialogIconAnim)
        {
            switch (dialogIconAnim)
            {
                case DialogIconType.LikeTrack:
                    return Images.LikeTrackAnimation + JSON_SUFFIX;
                case DialogIconType.LikeArtist:
                    return Images.ArtistAnimation + JSON_SUFFIX;
                case DialogIconType.LikeChannel:
                    return Images.LikeChannelAnimation + JSON_SUFFIX;
                case DialogIconType.Skip:
                    return Images.SkipAnimation + JSON_SUFFIX;
                case DialogIconType.AudioQuality:
                    return Images.AudioQualityAnimation + JSON_SUFFIX;
                case DialogIconType.Alert:
                    return Images.ErrorMessageAnimation + JSON_SUFFIX;
                case DialogIconType.AppRating:
                    return Images.UpgradeAnimation + JSON_SUFFIX;
                default:
                    return null;
            }
         }

        /// <summary>
        /// Creates, loads and starts an animation only when a name exists and IsTesting is false;
        /// otherwise it returns null. The element is already running when it is returned, before it
        /// is attached to any dialog.
        /// </summary>
        private static LottieAnimationElement? GetDialogLottieElement(DialogIconType dialogIcon)
        {
            string? lottieAnimName = GetDialogLottieAnimName(dialogIcon);

            if (lottieAnimName is not null && !IsTesting)
            {
                LottieAnimationElement lottieElement = new()
                {
                    WidthMode = SizeMode.Auto,
                    Height = DIALOG_ANIM_ICON_SIZE
                };

                lottieElement.LoadAnimation(lottieAnimName);
                lottieElement.StartAnimation(true);
                return lottieElement;
            }
            else
                return null;
        }
    }
}
