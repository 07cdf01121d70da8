/*
 * A carousel controller initialized with its view and two overlay toggle actions. It is then fed
 * pan, fling and touch-up gestures, answers hit tests for the carousel and the channel cover, and
 * reports whether the current track is an ad.
 */
using Galaxie.Core.Page.View.Player;
using Stingray.UI.Graphic;
using System;

namespace Galaxie.Core.Page.Controller.Player
{
    public interface IPlayerCarouselController : IPlayerBaseInfoController
    {
        void FixChannelCoverPosition();

        void HandleHorizontalFling(Point pointDown);

        /// <summary>
        /// Gets both the release point and the original press point.
        /// </summary>
        void HandleHorizontallyMovingTouchUp(Point pointUp, Point pointDown);

        void HandleHorizontalPan(Point delta, Point pointDown);

        void Initialize(IPlayerCarouselView playerViewCarouselView, Action toggleOverlay, Action toggleOverlayWithButton);

        bool IsInCarousel(Point point);

        bool IsInChannelCover(Point point);

        void SetCurrentTrackDurationVisibility(bool visible);

        bool IsCurrentTrackAnAd();
    }
}
