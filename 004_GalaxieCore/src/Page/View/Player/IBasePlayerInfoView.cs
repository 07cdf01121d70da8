/*
 * View members shared by the player info views: the channel cover, the track time, the channel
 * text and the current like status. CoverButtonPress lists the buttons that the cover overlay
 * reports through its command event.
 */
using System;
using Galaxie.Core.Constant;
using Galaxie.Core.Data.Model;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.View.Player
{
    public interface IBasePlayerInfoView : IViewHolder, IDisposable
    {
        void SetChannelCover(Uri imageCover);

        /// <summary>
        /// Takes both the elapsed time and the total duration, so progress can be shown against the
        /// track length.
        /// </summary>
        void SetTrackTime(TimeSpan trackCurrentTime, TimeSpan trackDuration);

        void UpdateChannelAttributedText(Channel sender);

        void UpdateCurrentLikeStatus(ITrack currentTrack);
    }

    public enum CoverButtonPress
    {
        Artist,
        Track,
        Channel,
        Clock
    }
}
