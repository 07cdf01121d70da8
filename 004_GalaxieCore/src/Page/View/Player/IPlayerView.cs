/*
 * The full player view combines the provider header and smart tuner position contracts and exposes
 * sub-views for the bar, carousel, cover overlay and controls. It also handles root pans,
 * maximizing and minimizing, banner ad visibility, display state changes and the background image.
 * PlayerCarouselAnimationType names the two carousel animations: to the current track, or
 * advancing.
 */
using System;
using Communication.Galaxie;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Model.Player;
using Stingray.UI.Graphic;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.View.Player
{
    public interface IPlayerView : IViewHolder, IDisposable, IPlayerViewProvider, IPlayerViewSmartTuner
    {
        IPlayerBarView BarView { get; }
        IPlayerCarouselView CarouselView { get; }
        IPlayerCoverOverlayView CoverOverlayView { get; }
        ConstraintContainer GestureRoot { get; }
        IPlayerControlsView PlayerControlsView { get; }
        IUIElement PlayerRoot { get; }

        void ChangeBannerAdVisibility(bool visible);

        void HandleRootPan(Point delta);

        void Maximize();

        void Minimize();

        void OnPlayerStateChange(PlayerDisplayState playerDisplayState);

        /// <summary>
        /// fadeIn chooses whether the new background image fades in.
        /// </summary>
        void UpdateBackgroundImage(Uri imageUri, bool fadeIn);

        void UpdateChannelAttributedText(Channel channel);
    }

    public enum PlayerCarouselAnimationType
    {
        Current,
        Advance
    }
}
