/*
 * One item in the player carousel: its overall visibility, the visibility of its track info, and
 * updates of the track details and like status.
 */
using System;
using Galaxie.Core.Data.Model;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.View.Player
{
    public interface IPlayerCarouselItemView : IViewHolder, IDisposable
    {
        Visibility Visibility { get; set; }

        void SetTrackInfoVisibility(Visibility visibility);

        void UpdateCurrentLikeStatus(ITrack currentTrack);

        void UpdateTrackInfo(ITrack track);
    }
}
