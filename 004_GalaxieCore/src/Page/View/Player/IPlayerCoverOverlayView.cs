/*
 * The overlay drawn over the cover: its appearing and disappearing animation, which of the
 * channel, artist and track buttons show, its height from the cover side, a sleep timer readout,
 * and a command event carrying the pressed CoverButtonPress and a menu anchor.
 */
using System;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.View.Player
{
    public interface IPlayerCoverOverlayView: IViewHolder, IDisposable
    {
        IUIElementContainer RootContainer { get; }

        event Action<CoverButtonPress, Stingray.UI.Menu.IAnchor> OnCommand;

        void AnimateCoverOverlay(bool isAppearing);

        void ChangeButtonsVisibility(bool isChannelButtonVisible, bool isArtistButtonVisible, bool isTrackButtonVisible);

        void ResetSleepTimer();

        void SetHeight(int coverSide);

        void UpdateSleepTimer(TimeSpan sleepTimerTime);
    }
}
