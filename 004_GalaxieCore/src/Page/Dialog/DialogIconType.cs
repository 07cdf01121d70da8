using System;

namespace Galaxie.Core.Page.Dialog
{
    /// <summary>
    /// Values up to WarningGeneric are explicit (0 to 13); the rest count on from there, so Channel
    /// is 14 and AppRating is 31. Inserting a member in the middle shifts every later value.
    /// </summary>
    public enum DialogIconType
    {
        // Warnings
        WarningApple = 0,
        WarningAudioQuality = 1,
        WarningChannelMix = 2,
        WarningChromecast = 3,
        WarningGooglePlay = 4,
        WarningInvalidInformation = 5,
        WarningIos = 6,
        // Action
        Alert = 7,
        LikeTrack = 8,
        LikeChannel = 9,
        LikeArtist = 10,
        Skip = 11,
        AudioQuality = 12,
        /// <summary>
        /// WarningGeneric sits under the action group but is numbered 13.
        /// </summary>
        WarningGeneric = 13,

        /// <summary>
        /// Implicit members from here on: new ones go at the end so stored numbers keep their
        /// meaning.
        /// </summary>
        Channel,

        WarningChannel,
        BlockArtist,
        BlockTrack,

        Info,
        WarningProfile,
        PurchaseCompleted,
        WarningNetwork,
        WarningWifi,
        WarningQr,
        WarningPairing,
        WarningWatermark,
        WarningWebplayer,
        CustomerSupport,
        WarningEmail,
        WarningCamera,
        WarningMicrophone,
        BusinessLogin,

        AppRating,

        /// <summary>
        /// Other names some callers use for the icons above; they carry the same values, so they
        /// show the same icons.
        /// </summary>
        WarningAndroid = WarningGooglePlay,
        MicrophonePermission = WarningMicrophone,
        DotsAndArrowHorizontal = WarningWatermark
    }
}
