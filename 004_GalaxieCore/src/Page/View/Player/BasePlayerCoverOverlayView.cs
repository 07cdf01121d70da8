/*
 * Builds the dark overlay shown over the player cover and animates it in and out. The overlay is a
 * translucent black background plus a constraint container that subclasses fill with the channel,
 * track, artist and (for one brand only) clock buttons. CreateView must run before any other
 * member: it creates the buttons, the container and both animations that AnimateCoverOverlay,
 * ChangeButtonsVisibility and ResetSleepTimer use. RootContainer is not set here, so it must be
 * assigned before showing, hiding or sizing. Each button click raises OnCommand with the press
 * kind and the button as an anchor.
 */
using System;
using Communication.Galaxie;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Resources;
using Galaxie.Core.Setup;
using Stingray.UI.Animation;
using Stingray.UI.Animation.Implementation;
using Stingray.UI.Device;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.View.Player
{
    internal abstract class BasePlayerCoverOverlayView : IPlayerCoverOverlayView
    {
        protected IButtonElement ArtistButton { get; private set; }
        protected IButtonElement ChannelButton { get; private set; }
        protected IButtonElement ClockButton { get; private set; }
        protected IButtonElement TrackButton { get; private set; }

        public IUIElementContainer RootContainer { get; set; }

        /// <summary>
        /// Starts as an empty delegate so raising it with no subscribers does not hit a null
        /// reference.
        /// </summary>
        public event Action<CoverButtonPress, Stingray.UI.Menu.IAnchor> OnCommand = delegate { };

        const int ANIMATION_DURATION = 200;
        /// <summary>
        /// Appearing shrinks the overlay from 1.25 to 1 while fading in; disappearing grows it from
        /// 1 to 1.25 while fading out.
        /// </summary>
        const float COVER_OVERLAY_SCALING = 1.25f;

        IMultiAnimation coverOverlayAnimation;
        ConstraintContainer overlayContainer;
        /// <summary>
        /// Zero-duration animation that snaps the overlay back to scale 1 once a hide has finished.
        /// </summary>
        ScaleAnimation resetScalingAnimation;

        public void AnimateCoverOverlay(bool isAppearing)
        {
            // Stops any running transition so the new one starts from the values set below rather
            // than from a half-finished state.
            coverOverlayAnimation.Cancel();
            resetScalingAnimation.Cancel();

            if (isAppearing)
            {
                // Opacity is zeroed before the root becomes visible so the overlay does not flash
                // at full strength before the fade begins.
                overlayContainer.Opacity = 0.0f;
                RootContainer.Visibility = Visibility.Visible;

                // The same animation object is reused, so the hide callback set in the other
                // branch would otherwise still run and make the root invisible after this show.
                coverOverlayAnimation.OnAnimationEndAction = null;

                coverOverlayAnimation.ScaleFromTo(COVER_OVERLAY_SCALING, 1, COVER_OVERLAY_SCALING, 1);
                coverOverlayAnimation.ToAlpha = 1.0f;
                coverOverlayAnimation.Interpolator = AnimationEasing.DecelerateAccelerate;
            }
            else
            {
                // Only sets the target here; the reset is started from the hide callback, after
                // the fade-out ends.
                resetScalingAnimation.ScaleTo(1.0f, 1.0f);
                overlayContainer.Opacity = 1.0f;

                coverOverlayAnimation.OnAnimationEndAction = animationEnd =>
                {
                    // These checks let the callback run safely after Dispose has nulled the root
                    // and the reset animation.
                    if (RootContainer != null)
                        RootContainer.Visibility = Visibility.Invisible;

                    if (resetScalingAnimation?.UIElement != null)
                        resetScalingAnimation.Start();
                };

                coverOverlayAnimation.ScaleFromTo(1.0f, COVER_OVERLAY_SCALING, 1.0f, COVER_OVERLAY_SCALING);
                coverOverlayAnimation.ToAlpha = 0;
                coverOverlayAnimation.Interpolator = AnimationEasing.AccelerateDecelerate;
            }

            coverOverlayAnimation.Start();
        }

        /// <summary>
        /// Hidden buttons keep their place in the layout (opacity 0) but stop taking clicks; the
        /// clock button is not affected.
        /// </summary>
        public void ChangeButtonsVisibility(
            bool isChannelButtonVisible, 
            bool isArtistButtonVisible, 
            bool isTrackButtonVisible)
        {
            SetOverlayButtonVisibility(this.ChannelButton, isChannelButtonVisible);
            SetOverlayButtonVisibility(this.ArtistButton, isArtistButtonVisible);
            SetOverlayButtonVisibility(this.TrackButton, isTrackButtonVisible);
        }

        public IUIElement CreateView()
        {
            // Buttons come first because subclasses place them inside the container in
            // CreateElements.
            CreateButtons();

            overlayContainer = CreateOverlayContainer();
            coverOverlayAnimation = CreateOverlayAnimation(overlayContainer);

            // Duration 0 makes the reset apply at once instead of visibly shrinking the overlay.
            resetScalingAnimation = new ScaleAnimation(overlayContainer) { Duration = 0 };

            return CreateElements(overlayContainer, CreateBackgroundElement());
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void ResetSleepTimer()
        {
            ClockButton.Text = Strings.SleepTimerTitle;
        }

        public void SetHeight(int coverSide)
        {
            RootContainer.Height = coverSide;
        }

        public abstract void UpdateSleepTimer(TimeSpan sleepTimerTime);

        protected abstract IImageTextButtonElement CreateCoverButton(string image, string imagePressed, string text);

        protected abstract IUIElement CreateElements(ConstraintContainer overlayContainer, IUIElement backgroundElement);

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Replacing the handler drops all subscribers while keeping later raises safe.
                OnCommand = delegate { };

                resetScalingAnimation?.Dispose();
                ArtistButton?.Dispose();
                ChannelButton?.Dispose();
                ClockButton?.Dispose();
                TrackButton?.Dispose();
                RootContainer?.Dispose();

                resetScalingAnimation = null;
                ArtistButton = null;
                ChannelButton = null;
                ClockButton = null;
                TrackButton = null;
                RootContainer = null;
            }
        }

        IUIElement CreateBackgroundElement()
        {
            IUIElement backgroundElement = new UIElement
            {
                WidthMode = Stingray.UI.Property.Interface.SizeMode.MATCH_PARENT,
                HeightMode = Stingray.UI.Property.Interface.SizeMode.MATCH_PARENT,
                BackgroundColor = Color.BLACK,
                Opacity = 0.85f
            };

            return backgroundElement;
        }

        void CreateButtons()
        {
            ChannelButton = CreateCoverButton(Images.ButtonChannel, Images.ButtonChannelPressed, Strings.Channel);
            // The lambda reads the button property at click time, so it passes the current button
            // as the anchor.
            ChannelButton.SetClickAction(() => OnCommand(CoverButtonPress.Channel, ChannelButton.ToAnchor()), true);
            SetImageButtonStates(ChannelButton);

            TrackButton = CreateCoverButton(Images.ButtonTrack, Images.ButtonTrackPressed, Strings.Track);
            TrackButton.SetClickAction(() => OnCommand(CoverButtonPress.Track, TrackButton.ToAnchor()), true);
            SetImageButtonStates(TrackButton);

            ArtistButton = CreateCoverButton(Images.ButtonArtist, Images.ButtonArtistPressed, Strings.Artist);
            ArtistButton.SetClickAction(() => OnCommand(CoverButtonPress.Artist, ArtistButton.ToAnchor()), true);
            SetImageButtonStates(ArtistButton);

            // For other brands ClockButton stays null.
            if (AppInformation.Brand == AppBrand.SomaFM)
            {
                ClockButton = CreateCoverButton(Images.ButtonClock, Images.ButtonClockPressed, Strings.SleepTimerTitle);
                ClockButton.SetClickAction(() => OnCommand(CoverButtonPress.Clock, ClockButton.ToAnchor()), true);
                SetImageButtonStates(ClockButton);
            }
        }

        IMultiAnimation CreateOverlayAnimation(IUIElement overlay)
        {
            return new MultiAnimation(overlay)
            {
                Duration = ANIMATION_DURATION,
            };
        }

        ConstraintContainer CreateOverlayContainer()
        {
            return new ConstraintContainer
            {
                WidthMode = Stingray.UI.Property.Interface.SizeMode.MATCH_PARENT,
                HeightMode = Stingray.UI.Property.Interface.SizeMode.MATCH_PARENT
            };
        }

        /// <summary>
        /// Both states keep a transparent background; pressing changes only the text colour.
        /// </summary>
        void SetImageButtonStates(Stingray.UI.Widget.Style.Interface.IButtonStyle imageButton)
        {
            imageButton.SetBackgroundColorForState(Color.TRANSPARENT, ControlElementState.NORMAL);
            imageButton.SetTextColorForState(Colors.White, ControlElementState.NORMAL);

            imageButton.SetBackgroundColorForState(Color.TRANSPARENT, ControlElementState.PRESSED);
            imageButton.SetTextColorForState(Colors.WhitePressed, ControlElementState.PRESSED);
        }

        void SetOverlayButtonVisibility(IUIElement button, bool visible)
        {
            // Buttons are null before CreateView and after Dispose.
            if (button == null)
                return;

            if (visible)
            {
                button.Opacity = 1;
                button.EnableClick = true;
            }
            else
            {
                button.Opacity = 0;
                button.EnableClick = false;
            }
        }
    }
}
