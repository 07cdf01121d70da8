/*
 * The compact player bar adds these to the base player info view: the cast button and cast state,
 * tuned state changes, maximized or minimized status and its button callback, the track cover, and
 * a switch between channel and track text.
 */
using System;
using Galaxie.Core.Data.Model;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style.Interface;
using Galaxie.Core.Service;


namespace Galaxie.Core.Page.View.Player
{
    public interface IPlayerBarView : IBasePlayerInfoView
    {
        Action CastButtonAction { get; set; }

        void OnTunedStateChanged(TunedState tunedState);

        void SetMaximizedStatus();

        void SetMinimizedStatus();

        void SetMinimizeMaximizeButtonClickAction(Action minimizeMaximizeButtonPressed);

        void SetTrackCover(Uri newTrackCover);

        /// <summary>
        /// True shows the channel info and false shows the track info.
        /// </summary>
        void ShowChannelOrTrackInfo(bool isChannelInfo);

        void UpdateTrackAttributedText(ITrack track);

        void UpdateCastState(Stingray.Chromecast.Context.CastState castState);
    }
}
