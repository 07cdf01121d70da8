/*
 * Adds an icon to a styled dialog, picked from an icon type. AddDialogIcon is an extension on
 * StyledDialogBuilder. It sends each handled type down one of two paths. Warning types become a
 * static image resource through GetDialogImage. Alert, like, skip, audio-quality and block types
 * become a looping Lottie animation: GetDialogLottieAnimName finds the animation resource and
 * GetDialogLottieElement creates the element. The static IsTesting flag is shared state that turns
 * off animation creation. The builder comes back so calls can be chained.
 */
using Stingray.UI.Widget;
using Stingray.UI.Dialog;
using Stingray.UI.Property.Interface;
using Galaxie.Core.Constant.UI;

namespace Galaxie.Core.Page.Component
{
    /// <summary>
    /// AddDialogIcon handles 15 of these 32 values. For GenericWarning, Channel, ChannelWarning and
    /// every value from Info onward, it leaves the builder unchanged.
    /// </summary>
    public enum DialogIconType
    {
        AppleWarning,
        AudioQualityWarning,
        ChannelMixWarning,
        ChromecastWarning,
        GooglePlayWarning,
        InvalidInformationWarning,
        IosSubWarning,
        Alert,
        LikeTrack,
        LikeChannel,
        LikeArtist,
        Skip,
        AudioQuality,
        GenericWarning,
        Channel,
        ChannelWarning,
        BlockArtist,
        BlockTrack,
        Info,
        Profile,
        Purchase,
        Network,
        Wifi,
        Qr,
        Pairing,
        Watermark,
        WebPlayer,
        CustomerSupport,
        Email,
        Camera,
        Microphone,
        BusinessLogin
    }

    public static class DialogIconHelper
    {
        private const int DIALOG_ANIM_ICON_SIZE = 180;
        private const string JSON_SUFFIX = ".json";

        /// <summary>
        /// Only code in this class can read the flag. When it is true, GetDialogLottieElement
        /// returns null and builds no animation.
        /// </summary>
        public static bool IsTesting { private get; set; } = false;

        /// <summary>
        /// Types absent from both case groups fall through with no change to the builder. The
        /// builder passed in is the one returned, so the call chains like the builder's own
        /// setters.
        /// </summary>
        public static StyledDialogBuilder AddDialogIcon(this StyledDialogBuilder builder, DialogIconType dialogIcon)
        {
            switch (dialogIcon)
            {
                case DialogIconType.AppleWarning:
                case DialogIconType.AudioQualityWarning:
                case DialogIconType.ChannelMixWarning:
                case DialogIconType.ChromecastWarning:
                case DialogIconType.GooglePlayWarning:
                case DialogIconType.InvalidInformationWarning:
                case DialogIconType.IosSubWarning:
                    // GetDialogImage covers exactly these seven types, so its null default is
                    // never reached from this group.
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
                    // BlockArtist and BlockTrack have no animation name in
                    // GetDialogLottieAnimName, so SetCustomIcon receives null for them. Every type
                    // also receives null while IsTesting is true.
                    builder.SetCustomIcon(GetDialogLottieElement(dialogIcon));
                    break;
            }

            return builder;
        }

        /// <summary>
        /// Maps each warning type to its image resource. AppleWarning uses the AppleSystem resource
        /// rather than a same-named one, and any other type yields null.
        /// </summary>
        private static Image GetDialogImage(DialogIconType dialogIconAnim)
        {
            switch (dialogIconAnim)
            {
                case DialogIconType.AppleWarning:
                    return Image.FromResource(Images.AppleSystem);
                case DialogIconType.AudioQualityWarning:
                    return Image.FromResource(Images.AudioQualityWarning);
                case DialogIconType.ChannelMixWarning:
                    return Image.FromResource(Images.ChannelMixWarning);
                case DialogIconType.ChromecastWarning:
                    return Image.FromResource(Images.ChromecastWarning);
                case DialogIconType.GooglePlayWarning:
                    return Image.FromResource(Images.GooglePlayWarning);
                case DialogIconType.InvalidInformationWarning:
                    return Image.FromResource(Images.InvalidInformationWarning);
                case DialogIconType.IosSubWarning:
                    return Image.FromResource(Images.IosSubWarning);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Builds the Lottie file name by adding ".json" to the resource name. For example,
        /// LikeArtist gives ArtistAnimation + ".json" and Alert gives ErrorMessageAnimation +
        /// ".json". Any type without a case, including BlockArtist and BlockTrack, gives null.
        /// </summary>
        private static string GetDialogLottieAnimName(DialogIconType dialogIconAnim)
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

                default:
                    return null;
            }
        }

        private static LottieAnimationElement GetDialogLottieElement(DialogIconType dialogIcon)
        {
            var resourceName = GetDialogLottieAnimName(dialogIcon);
            // The element is built only when a name exists and testing is off. Otherwise the
            // caller gets null instead of an element.
            if (resourceName != null && !IsTesting)
            {
                // The height is fixed at 180 and the width wraps to the animation's content.
                var animation = new LottieAnimationElement
                {
                    WidthMode = SizeMode.Wrap,
                    Height = DIALOG_ANIM_ICON_SIZE
                };
                animation.LoadAnimation(resourceName);
                // The animation is started here, before it is handed to the builder, and loops for
                // as long as the element runs.
                animation.StartAnimation(shouldLoop: true);
                return animation;
            }

            return null;
        }
    }
}
