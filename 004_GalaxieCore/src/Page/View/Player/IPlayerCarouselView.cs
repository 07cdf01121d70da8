/*
 * The cover carousel adds these to the base player info view: its size and current cover side,
 * rectangles for layout, horizontal pan handling, animation back to the current track, and track
 * reset and hiding by tuned state. It also takes updates from the queued tracks and can show a
 * loader and a stopped-playback container. Two settable actions let the owner react to overlay
 * toggles made automatically or by button.
 */
using System;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Constant;
using Galaxie.Core.Page.Model.Player;
using Galaxie.Core.Service;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;

namespace Galaxie.Core.Page.View.Player
{
    public interface IPlayerCarouselView : IBasePlayerInfoView
    {
        int CarouselHeight { get; }

        int CarouselWidth { get; }

        int CurrentCoverSide { get; }

        Action ToggleOverlayAutomatic { get; set; }

        Action ToggleOverlayButton { get; set; }

        void AnimateToCurrent();

        void EnableCoverOverlayAnimation(bool isEnabled);

        void FixChannelCoverPosition();

        Rectangle GetCarouselRectangle();

        Rectangle GetChannelCoverRectangle();

        /// <summary>
        /// Gets the pan movement as a Point delta; only the horizontal part is implied by the name.
        /// </summary>
        void HandleHorizontalPan(Point delta);

        void ResetTracks(TunedState tunedState);

        void SetCurrentTrackDurationVisibility(Visibility visibility);

        void SetHideTrack(bool hide, TunedState tunedState, TrackLineup trackLineup);

        void SetPlaybackStoppedContainerVisibility(Visibility visibility);

        void UpdateCarousel(QueuedTracks queuedTracks);

        void ShowPlayerLoader(bool value);
    }
}
