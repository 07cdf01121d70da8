using Galaxie.Core.Constant.UI;
using Galaxie.Core.Resources;
using Stingray.UI.Animation;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style.Interface;
using System;

namespace Galaxie.Core.Page.View.Player
{
    internal class PhoneCarouselView : BaseCarouselView
    {
        private const int SPACING = 12;

        public PhoneCarouselView(IPlayerCoverOverlayView coverOverlayView) : base(coverOverlayView)
        {
            // The width is fixed to the screen's shorter side, so every dimension derived from it
            // stays the same when the device rotates.
            this.CarouselWidth = DefaultStyles.ScreenShorterSide;
            // Runs after CarouselWidth is set, because CurrentCoverSide is derived from it.
            coverOverlayView.SetHeight(this.CurrentCoverSide);
        }

        /// <summary>
        /// 90 is the height above the covers reserved for the track info; it matches the Y of every
        /// cover container and of the overlay.
        /// </summary>
        public override int CarouselHeight => 90 + this.CurrentCoverSide;

#pragma warning disable CA1822 // Mark members as static
        public override int CarouselWidth { get; }
#pragma warning restore CA1822 // Mark members as static

        /// <summary>
        /// The cover fills the carousel width minus side padding on both sides. Example: width 400,
        /// padding 20 gives 360.
        /// </summary>
        public sealed override int CurrentCoverSide => this.CarouselWidth - (2 * PaddingDimensions.BIG_BOX_SIDE_PADDING);

        /// <inheritdoc cref="BaseCarouselView.NumberOfCarouselTracks" />
        protected override int NumberOfCarouselTracks => 3;

        public override Rectangle GetChannelCoverRectangle()
        {
            int diameter = this.CurrentCoverSide;
            // The channel cover rectangle is bottom-aligned in the carousel container, which
            // matches the bottom constraint on ChannelCover. Frame must already be laid out for
            // Bottom to be meaningful.
            return new Rectangle(PaddingDimensions.BIG_BOX_SIDE_PADDING,
                                 this.CarouselContainer.Frame.Bottom - diameter, diameter, diameter);
        }

        public override void SetCurrentTrackDurationVisibility(Visibility visibility)
            => this.GetCarouselItemTrackHeader(CarouselTrackPosition.Current)?.SetTrackDurationVisibility(visibility);

        public override void SetTrackTime(TimeSpan trackCurrentTime, TimeSpan trackDuration)
        {
            // Checking AnimationSet and writing the header happen under LockObj, so an animation
            // cannot start between the check and the write.
            lock (this.LockObj)
            {
                // While a slide animation is running, time updates are dropped so the header of
                // the track that is sliding out is not refreshed mid-animation.
                if (this.AnimationSet != null)
                {
                    return;
                }

                var header = this.GetCarouselItemTrackHeader(CarouselTrackPosition.Current);
                if (header == null)
                {
                    return;
                }

                header.SetTrackTime(trackCurrentTime, trackDuration);
            }
        }

        public void UpdateOverlayPosition()
            => this.CoverOverlayContainer.X = this.GetCarouselTrack(CarouselTrackPosition.Current).CoverContainer.X;

        /// <inheritdoc cref="BaseCarouselView.AddAnimations" />
        protected override void AddAnimations(PlayerCarouselAnimationType animationType)
        {
            // iterate through all carousel tracks and add animations for the track info labels and the cover images
            for (int trackIndex = 0; trackIndex < this.NumberOfCarouselTracks; trackIndex++)
            {
                // Each track's label and cover share one target X, so they stay aligned during the
                // animation.
                int toPosition = this.GetToPositionX(animationType, trackIndex);

                // animate the track info label position
                this.AnimationSet?.Add(CreateAnimationOnX(this.CarouselTracks[trackIndex].TrackInfoElement, toPosition));

                // animate the cover container position
                this.AnimationSet?.Add(CreateAnimationOnX(this.CarouselTracks[trackIndex].CoverContainer, toPosition));

                // animate the cover overlay position, but only on current track
                if (this.IsCoverOverlayAnimationEnabled &&
                    this.CarouselTracks[trackIndex] == this.GetCarouselTrack(CarouselTrackPosition.Current))
                {
                    this.AnimationSet?.Add(CreateAnimationOnX(this.CoverOverlayContainer, toPosition));
                }
            }
        }

        /// <inheritdoc cref="BaseCarouselView.CreateCoverContainer" />
        protected override IUIElementContainer CreateCoverContainer()
        {
            int diameter = this.CurrentCoverSide;

            return new UIElementAbsoluteContainer()
            {
                UseAbsolutePositioning = true,
                Width = diameter,
                Height = diameter,
                BackgroundColor = Color.TRANSPARENT,
                // match spacing of carousel item label
                Y = 90
            };
        }

        /// <inheritdoc cref="BaseCarouselView.CreateElements" />
        protected override IUIElementContainer CreateElements()
        {
            // create the main container
            var carouselContainer = new ConstraintContainer
            {
                WidthMode = SizeMode.MatchParent,
                Height = this.CarouselHeight
            };

            // add the playback stopped element to the carousel container
            carouselContainer.AddChild(this.CreatePlaybackStoppedContainer());

            // add all elements of the carousel tracks to the carousel container
            for (int index = 0; index < this.NumberOfCarouselTracks; index++)
            {
                var track = this.CarouselTracks[index];

                // add track elements to the carousel container
                carouselContainer.AddChild(track.TrackInfoElement);
                // Children are added loader first, then image, then ad view, so each later child
                // draws above the earlier ones.
                track.CoverContainer.AddChild(track.CoverLoader);
                track.CoverContainer.AddChild(track.CoverImage);
                track.CoverContainer.AddChild(track.CompanionAdView);
                carouselContainer.AddChild(track.CoverContainer);

                // set the carousel track element positions
                var toPositionX = this.GetToPositionX(PlayerCarouselAnimationType.Current, index);
                // Label and cover start at the resting slot X; the rest state matches what
                // ResetElements restores.
                track.TrackInfoElement.X = track.CoverContainer.X = toPositionX;

                // set the cover overlay position on current track
                if (track == this.GetCarouselTrack(CarouselTrackPosition.Current))
                {
                    // overlay container x value corresponds to current track's cover container x value
                    this.CoverOverlayContainer.X = toPositionX;

                    // overlay container y value corresponds to the cover container y value
                    this.CoverOverlayContainer.Y = 90;

                    // The overlay matches the cover's size and Y, and starts hidden.
                    this.CoverOverlayContainer.Height = this.CurrentCoverSide;
                    this.CoverOverlayContainer.Width = this.CurrentCoverSide;
                    this.CoverOverlayContainer.Visibility = Visibility.Hidden;
                }
            }

            // overlap the player loader above all previously added views
            this.InitPlayerLoader();
            carouselContainer.AddChild(this.PlayerLoader);

            // overlap the cover overlay above all previously added views
            carouselContainer.AddChild(this.CoverOverlayContainer);

            // CarouselContainer is stored here; GetChannelCoverRectangle reads its Frame.
            this.CarouselContainer = carouselContainer;
            return carouselContainer;
        }

        /// <see cref="BaseCarouselView.CreateOverlayButton" />
        protected override IImageButtonElement CreateOverlayButton() => null;

        /// <inheritdoc cref="BaseCarouselView.CreateTrackInfoContainer(out IPlayerCarouselItemView)" />
        protected override IUIElement CreateTrackInfoContainer(out IPlayerCarouselItemView info)
        {
            // create the track info view and add the context menu action
            info = new PhoneCarouselItemTrackHeader
            {
                ContextMenuAction = () => this.ToggleOverlayButton?.Invoke()
            };

            // info is assigned before CreateView runs, so the out value is set even if CreateView
            // throws.
            return info.CreateView();
        }

        /// <inheritdoc cref="BaseCarouselView.MoveElementsHorizontally" />
        protected override void MoveElementsHorizontally(float offset)
        {
            // skip the move if the previous cover did not yet display an image
            // and if the move is a move to the right (current cover x value would be at least the inset)
            if (this.GetCarouselTrack(CarouselTrackPosition.Previous).CoverImage.Image == null &&
                this.GetCarouselTrack(CarouselTrackPosition.Current).CoverContainer.X + offset >= PaddingDimensions.BIG_BOX_SIDE_PADDING)
            {
                return;
            }

            // move all of the track elements
            foreach (var track in this.CarouselTracks)
            {
                // move the track info element
                var trackInfoElement = track.TrackInfoElement;
                var coverContainerElement = track.CoverContainer;
                // Both elements always get the same X, so the info label and cover of one track
                // move as a single column.
                trackInfoElement.X = coverContainerElement.X += offset;
            }

            // The overlay only follows the current cover when overlay animation is on; otherwise
            // it stays where CreateElements or ResetElements last put it.
            if (this.IsCoverOverlayAnimationEnabled)
            {
                this.UpdateOverlayPosition();
            }
        }

        /// <inheritdoc cref="BaseCarouselView.ResetElements" />
        protected override void ResetElements()
        {
            // reset the track info elements for previous and next tracks to avoid lags
            this.GetCarouselItemTrackHeader(CarouselTrackPosition.Previous)?.SetTrackTime(TimeSpan.Zero, TimeSpan.MaxValue);
            this.GetCarouselItemTrackHeader(CarouselTrackPosition.Next)?.SetTrackTime(TimeSpan.Zero, TimeSpan.MaxValue);

            // Puts every track back at its resting slot after a swipe or animation. Positions are
            // recomputed from the slot index, not from the current X, so drift from partial swipes
            // is discarded.
            for (int trackIndex = 0; trackIndex < this.NumberOfCarouselTracks; trackIndex++)
            {
                var toPositionX = this.GetToPositionX(PlayerCarouselAnimationType.Current, trackIndex);

                // move the carousel track element positions
                this.CarouselTracks[trackIndex].TrackInfoElement.X = this.CarouselTracks[trackIndex].CoverContainer.X = toPositionX;

                // move the cover overlay position on current track
                if (this.CarouselTracks[trackIndex] == this.GetCarouselTrack(CarouselTrackPosition.Current))
                {
                    this.CoverOverlayContainer.X = toPositionX;
                }
            }
        }

        private IUIElementContainer CreatePlaybackStoppedContainer()
        {
            // create the container for the playback stopped message
            var playbackStoppedContainer = new ConstraintContainer
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.MatchParent,
                PaddingLeft = PaddingDimensions.BIG_BOX_SIDE_PADDING,
                PaddingRight = PaddingDimensions.BIG_BOX_SIDE_PADDING,
                Visibility = Visibility.Hidden
            };

            // create the playback stopped message and add it to the parent
            var playbackStoppedMessageView = new TextElement(TextStyle.BoldText)
            {
                Width = this.CurrentCoverSide,
                HeightMode = SizeMode.WrapContent,
                Text = Strings.AudioChannelPlayerMessageChannelNotTuned,
                TextColor = Colors.White,
                TextAlignment = TextAlignment.Center
            };

            playbackStoppedContainer.AddChild(playbackStoppedMessageView);

            // create and add the playback stopped icon to the parent
            this.ChannelCover = new ImageElement()
            {
                Width = this.CurrentCoverSide,
                Height = this.CurrentCoverSide,
                ContentMode = ContentMode.AspectFit,
                AccessibilityType = ImportantForAccessibility.Yes,
                AccessibilityLabel = Strings.AccessibilityPlayerAlbumCover
            };

            playbackStoppedContainer.AddChild(this.ChannelCover);

            // set up constraints - message text: from the top of the parent down to the icon
            // - icon: at the bottom of the parent
            var constraintSet = new SCConstraintSet();
            constraintSet.Clone(playbackStoppedContainer);

            // A height of -1 is passed for the message so it keeps its wrap-content height inside
            // the top-to-icon span.
            constraintSet.ConstrainHeight(playbackStoppedMessageView, -1);
            constraintSet.Connect(playbackStoppedMessageView, ConstraintSide.Top, null, ConstraintSide.Top, 0);
            constraintSet.Connect(playbackStoppedMessageView, ConstraintSide.Bottom, this.ChannelCover, ConstraintSide.Top, 0);

            constraintSet.Connect(this.ChannelCover, ConstraintSide.Bottom, null, ConstraintSide.Bottom, 0);

            constraintSet.ApplyTo(playbackStoppedContainer);

            this.PlaybackStoppedContainer = playbackStoppedContainer;
            return this.PlaybackStoppedContainer;
        }

        private PhoneCarouselItemTrackHeader GetCarouselItemTrackHeader(CarouselTrackPosition carouselTrackPosition)
            => (PhoneCarouselItemTrackHeader)(this.GetCarouselTrack(carouselTrackPosition)?.TrackInfo);

        /// <summary>
        /// Track slot index maps to X = (trackIndex - k) * CarouselWidth + BIG_BOX_SIDE_PADDING,
        /// with k = 1 at rest and k = 2 for Advance. Resting slots 0, 1, 2 land one width left of,
        /// on, and one width right of the padded origin; on Advance every slot shifts one width
        /// left, so slot 2 slides into the current position. Example with width 400 and padding 20:
        /// slot 1 rests at 20 and moves to -380 on Advance.
        /// </summary>
        private int GetToPositionX(PlayerCarouselAnimationType animationType, int trackIndex)
            => ((trackIndex - (animationType == PlayerCarouselAnimationType.Advance ? 2 : 1)) * this.CarouselWidth)
                + PaddingDimensions.BIG_BOX_SIDE_PADDING;
    }
}
