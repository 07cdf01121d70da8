/*
 * Contract for driving an Android media session and notification from player data: track, channel,
 * empty and error displays, plus events carrying updated metadata and playback state.
 */
using System;
using Android.Media;
using Android.Media.Session;
using Galaxie.Core.Data.Model;

namespace SylaTor.MediaSessionStingray
{
    public interface IMediaSessionUpdater : IDisposable
    {
        event Action<MediaMetadata> OnMediaSessionMetadataUpdated;
        event Action<PlaybackState, MediaMetadata> OnMediaSessionPlaybackStateChanged;

        void DismissNotification();
        void OnCurrentTrackUpdated(MediaService.GalaxieMediaInfo mediaInfo);
        void ShowChannel(Channel channel);
        void ShowCriticalError(string errorMessage);
        void ShowEmptyPlayer();
        void ShowError(string title, string message);
    }
}
