/*
 * Lays out a four-track cover carousel for tablets, using two precomputed geometry sets, one for
 * landscape and one for portrait, chosen on every read by comparing screen width and height.
 * CreateElements builds both sets first, then assembles covers, overlay buttons, loader and
 * overlay container, and finally calls ResetCarousel to place everything. ResetCarousel sizes and
 * positions each track from the current set and runs again on every rotation event. AddAnimations,
 * MoveElementsHorizontally and ResetElements use the same arrays to animate, drag and snap covers
 * back, with track i resting at XValues[i + 1] and sized by Sides[i].
 */
using System;
using Galaxie.Core.Constant.UI;
using Stingray.UI.Animation;
using Stingray.UI.Animation.Implementation;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Rotation;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.View.Player
{
    internal class TabletCarouselView : BaseCarouselView
    {
        /// <summary>
        /// Y of the middle slot; the other slots are pushed down by half the size difference so
        /// every cover shares one vertical centre.
        /// </summary>
        private const int HIGH_Y = 0;
        private const int OVERLAY_BUTTON_PADDING = 5;
        /// <summary>
        /// In landscape a side cover is 65% of a third of the longer screen side.
        /// </summary>
        private const float SCALING = 0.65f;

        /// <summary>
        /// Used both for the rotation event and for reading the live screen size that decides
        /// orientation.
        /// </summary>
        private readonly IRotationService rotationService;

        /// <summary>
        /// Both value sets are filled in CreateElements; until then they are default structs with
        /// null arrays, and any read of CurrentValues would throw.
        /// </summary>
        private CarouselValues landscapeValues;

        private CarouselValues portraitValues;

        public TabletCarouselView(
            IPlayerCoverOverlayView coverOverlayView,
            IRotationService rotationService
        ) : base(coverOverlayView)
        {
            this.rotationService = rotationService ?? throw new ArgumentNullException(nameof(rotationService));
            
            // The constructor subscribes here and Dispose unsubscribes; without that, the service
            // would keep calling ResetCarousel on a disposed view.
            rotationService.OnRotation += OnRotation;
        }

        /// <summary>
        /// Height is the middle slot's cover plus the track info strip, for example 328 + 88 = 416
        /// in the landscape example under CreateCarouselValues.
        /// </summary>
        public override int CarouselHeight => CurrentValues.Sides[1] + CurrentValues.TrackInfoHeight;

        public override int CarouselWidth => rotationService.DeviceConfig.ScreenWidth;

        public override int CurrentCoverSide => CurrentValues.Sides[1];

        /// <summary>
        /// X comes from the overlay container but Y from its parent; when no overlay container
        /// exists the result is the default, all-zero rectangle.
        /// </summary>
        public override Rectangle GetChannelCoverRectangle()
        {
            return CoverOverlayContainer != null
                ? new(
                    CoverOverlayContainer.X,
                    CoverOverlayContainer.Parent.Y,
                    CoverOverlayContainer.Width,
                    CoverOverlayContainer.Height
                )
                : default;
        }

        /// <summary>
        /// Places every track at its resting slot in the current orientation and sizes its cover,
        /// loader and ad view; the current track also carries the overlay container, loader and
        /// channel cover to its position and size.
        /// </summary>
        public void ResetCarousel()
        {
            for (var i = 0; i < NumberOfCarouselTracks; i++)
            {
                var x = CurrentValues.XValues[i + 1];
                var y = CurrentValues.YValues[i + 1];
                var side = CurrentValues.Sides[i];
                var track = CarouselTracks[i];
                var isCurrent = track == GetCarouselTrack(CarouselTrackPosition.Current);

                track.CoverContainer.X = x;
                track.CoverContainer.Y = y;
                // Width covers only the square cover, while the container height adds
                // TrackInfoHeight so the header fits below the image.
                track.CoverContainer.Width = track.CoverImage.Width = track.CoverLoader.Width = side;
                track.CoverContainer.Height = side + CurrentValues.TrackInfoHeight;
                track.CoverImage.Height = track.CoverLoader.Height = track.CompanionAdView.Height = side;
                track.OverlayButton.X = x + side + OVERLAY_BUTTON_PADDING;
                // In portrait every overlay button is visible, while in landscape only the current
                // track's button is shown.
                track.OverlayButton.Visibility = isCurrent || !IsLandscape
                    ? Stingray.UI.Property.Interface.Visibility.Visible
                    : Stingray.UI.Property.Interface.Visibility.Hidden;

                if (!isCurrent)
                {
                    continue;
                }

                CoverOverlayContainer.X = x;
                CoverOverlayContainer.Y = y;
                PlaybackStoppedContainer.Width =
                    ChannelCover.Width =
                        CoverOverlayContainer.Width = side;
                ChannelCover.Height =
                    PlayerLoader.Height =
                        CoverOverlayContainer.Height = side;
            }
        }

        /// <summary>
        /// Both overrides are empty, so base-class calls to them change nothing in this view.
        /// </summary>
        public override void SetCurrentTrackDurationVisibility(
            Stingray.UI.Property.Interface.Visibility visibility
        )
        {
        }

        public override void SetTrackTime(TimeSpan trackCurrentTime, TimeSpan trackDuration)
        {
        }

        /// <summary>
        /// Must stay equal to the length of Sides and one less than the length of XValues and
        /// YValues, because the loops index Sides[i] and XValues[i + 1].
        /// </summary>
        protected override int NumberOfCarouselTracks => 4;

        /// <summary>
        /// Queues one transition for every track: Advance targets XValues[i], one slot to the left,
        /// and any other type targets XValues[i + 1], the resting slot.
        /// </summary>
        protected override void AddAnimations(PlayerCarouselAnimationType animationType)
        {
            for (var i = 0; i < NumberOfCarouselTracks; i++)
            {
                var xSetIndex = animationType == PlayerCarouselAnimationType.Advance ? i : i + 1;
                var track = CarouselTracks[i];

                AnimationSet.Add(CreateAnimationOnX(track.CoverContainer, CurrentValues.XValues[xSetIndex]));

                if (track == GetCarouselTrack(CarouselTrackPosition.Current))
                {
                    AnimationSet.Add(CreateAnimationOnX(CoverOverlayContainer, CurrentValues.XValues[xSetIndex]));
                }

                AnimationSet.Add(
                    CreateAnimationOnX(
                        track.OverlayButton,
                        CurrentValues.XValues[xSetIndex] + CurrentValues.Sides[i] + OVERLAY_BUTTON_PADDING
                    )
                );

                // Only the two inner tracks (i = 1 and 2) change size and height, and only in
                // landscape; in portrait all slots share one side, so X alone is animated.
                if (!IsLandscape || i <= 0 || i >= NumberOfCarouselTracks - 1)
                {
                    continue;
                }

                // On advance, Sides[i - 1] is the size of the slot the track moves into, which swaps
                // small and big between the current and next covers. Otherwise it keeps Sides[i].
                var newSide = animationType == PlayerCarouselAnimationType.Advance
                    ? CurrentValues.Sides[i - 1]
                    : CurrentValues.Sides[i];

                AnimationSet.Add(CreateAnimationOnWidth(track.CoverContainer, newSide));
                AnimationSet.Add(CreateAnimationOnWidth(track.CoverImage, newSide));
                AnimationSet.Add(CreateAnimationOnWidth(track.CoverLoader, newSide));
                AnimationSet.Add(CreateAnimationOnHeight(track.CoverContainer, newSide + CurrentValues.TrackInfoHeight));
                AnimationSet.Add(CreateAnimationOnHeight(track.CoverImage, newSide));
                AnimationSet.Add(CreateAnimationOnHeight(track.CoverLoader, newSide));
                AnimationSet.Add(CreateAnimationOnHeight(track.CompanionAdView, newSide));
                AnimationSet.Add(CreateAnimationOnY(track.CoverContainer, CurrentValues.YValues[xSetIndex]));
            }

            // In landscape the current track's options button is hidden while the covers move;
            // ResetElements shows it again.
            if (IsLandscape)
            {
                GetCarouselTrack(CarouselTrackPosition.Current).OverlayButton.Visibility = Stingray.UI.Property.Interface.Visibility.Hidden;
            }
        }

        protected override IUIElementContainer CreateCoverContainer()
        {
            return new UIElementAbsoluteContainer
            {
                UseAbsolutePositioning = true,
            };
        }

        protected override IUIElementContainer CreateElements()
        {
            // Both sets must exist before CreatePlaybackStoppedContainer runs, since it reads
            // CurrentCoverSide.
            landscapeValues = CreateCarouselValues(true);
            portraitValues = CreateCarouselValues(false);

            CarouselContainer = new ConstraintContainer
            {
                WidthMode = SizeMode.WrapContent,
                HeightMode = SizeMode.WrapContent,
            };

            CarouselContainer.AddChild(CreatePlaybackStoppedContainer());

            // Each track's cover container holds loader, image, header and ad view, and the
            // overlay button is added beside it in the carousel rather than inside it.
            foreach (var track in CarouselTracks)
            {
                track.CoverContainer.AddChild(track.CoverLoader);
                track.CoverContainer.AddChild(track.CoverImage);
                track.CoverContainer.AddChild(track.TrackInfoElement);
                track.CoverContainer.AddChild(track.CompanionAdView);
                CarouselContainer.AddChild(track.CoverContainer);
                CarouselContainer.AddChild(track.OverlayButton);
            }

            InitPlayerLoader();
            CarouselContainer.AddChild(PlayerLoader);
            CarouselContainer.AddChild(CoverOverlayContainer);
            CoverOverlayContainer.Visibility = Stingray.UI.Property.Interface.Visibility.Hidden;
            // Last step, so positions and sizes are applied only once every element is attached.
            ResetCarousel();

            return CarouselContainer;
        }

        protected override IImageButtonElement CreateOverlayButton()
        {
            var overlayButton = new ImageButtonElement
            {
                Width = 40,
                Height = 40,
                Image = Images.ButtonOptions,
                ImagePressed = Images.ButtonOptionsPressed,
                AccessibilityLabel = Resources.Strings.AccessibilityPlayerOptions,
                UseAbsolutePositioning = true,
            };
            overlayButton.SetClickAction(() => ToggleOverlayButton(), true);

            return overlayButton;
        }

        protected override IUIElement CreateTrackInfoContainer(out IPlayerCarouselItemView info)
        {
            info = new TabletCarouselItemTrackHeader();
            // The cast requires the header's view to be a container; any other element type throws
            // InvalidCastException.
            return (IUIElementContainer)info.CreateView();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                rotationService.OnRotation -= OnRotation;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Shifts every cover, overlay button and the overlay container by the same drag offset so
        /// they stay aligned.
        /// </summary>
        protected override void MoveElementsHorizontally(float offset)
        {
            // Blocks dragging past the start when there is no previous cover image: with the
            // current cover resting at X = Padding, an offset of +10 gives 10 >= 0 and is ignored,
            // while -10 gives -10 and moves everything.
            if (GetCarouselTrack(CarouselTrackPosition.Previous).CoverImage.Image == null
                && GetCarouselTrack(CarouselTrackPosition.Current).CoverContainer.X - CurrentValues.Padding + offset >= 0
            )
            {
                return;
            }

            foreach (var track in CarouselTracks)
            {
                track.CoverContainer.X += offset;
                track.OverlayButton.X += offset;
            }

            CoverOverlayContainer.X += offset;
        }

        /// <summary>
        /// Snaps all tracks back to their resting X; in landscape it also restores the size and Y
        /// of tracks 0 and 1, the ones whose size can change in an animation.
        /// </summary>
        protected override void ResetElements()
        {
            ResetHorizontalPositions();

            if (IsLandscape)
            {
                for (var i = 0; i < 2; i++)
                {
                    var track = CarouselTracks[i];
                    var side = CurrentValues.Sides[i];

                    track.CoverLoader.Width = track.CoverImage.Height = track.CoverImage.Width = track.CoverContainer.Width =
                        side;
                    track.CoverContainer.Height = side + CurrentValues.TrackInfoHeight;
                    track.CoverContainer.Y = CurrentValues.YValues[i + 1];
                }

                GetCarouselTrack(CarouselTrackPosition.Previous).OverlayButton.Visibility = Stingray.UI.Property.Interface.Visibility.Hidden;
                GetCarouselTrack(CarouselTrackPosition.Current).OverlayButton.Visibility = Stingray.UI.Property.Interface.Visibility.Visible;
            }

            CoverOverlayContainer.Visibility = Stingray.UI.Property.Interface.Visibility.Hidden;
        }

        private CarouselValues CurrentValues => IsLandscape ? landscapeValues : portraitValues;

        /// <summary>
        /// Read from live device config on each call, so it follows rotation without being stored;
        /// a square screen counts as portrait.
        /// </summary>
        private bool IsLandscape => rotationService.DeviceConfig.ScreenWidth > rotationService.DeviceConfig.ScreenHeight;

        private static IntPropertyAnimation CreateAnimationOnHeight(IUIElement element, int toValue)
        {
            return new IntPropertyAnimation(element)
            {
                PropertyGetter = () => element.Height,
                PropertySetter = v => element.Height = v,
                Duration = ANIMATION_DURATION,
                Interpolator = AnimationEasing.EaseInOut,
                ToValue = toValue,
            };
        }

        private static IntPropertyAnimation CreateAnimationOnWidth(IUIElement element, int toValue)
        {
            return new IntPropertyAnimation(element)
            {
                PropertyGetter = () => element.Width,
                PropertySetter = v => element.Width = v,
                Duration = ANIMATION_DURATION,
                Interpolator = AnimationEasing.EaseInOut,
                ToValue = toValue,
            };
        }

        /// <summary>
        /// Y is a float property, so the int target is animated with a float animation.
        /// </summary>
        private static FloatPropertyAnimation CreateAnimationOnY(IUIElement element, int toValue)
        {
            return new FloatPropertyAnimation(element)
            {
                PropertyGetter = () => element.Y,
                PropertySetter = v => element.Y = v,
                Duration = ANIMATION_DURATION,
                Interpolator = AnimationEasing.EaseInOut,
                ToValue = toValue,
            };
        }

        /// <summary>
        /// Worked landscape example with a longer side of 1000: padding 60, bigSide (int)(1000 / 3
        /// * 0.65) = 216, smallSide 1000 - 432 - 240 = 328, difference (328 - 216) / 2 = 56. That
        /// gives X values -276, 60, 336, 724, 1000 and Y values 56, 56, 0, 56, 56, so the middle
        /// cover is the biggest and all centres sit at 164.
        /// </summary>
        private CarouselValues CreateCarouselValues(bool landscape)
        {
            var screenSide = landscape ? DefaultStyles.ScreenLongerSide : DefaultStyles.ScreenShorterSide;
            // The 78 matches the header container height; the extra 10 or 25 is added below it
            // depending on orientation.
            var carouselItemInfoHeight = 78 + (landscape ? 10 : 25);
            var padding = landscape ? (int)(screenSide * 0.06) : PaddingDimensions.BIG_BOX_SIDE_PADDING;
            // In portrait bigSide and smallSide are equal, screen side minus padding on both
            // sides, so the difference is 0 and every Y is 0.
            var bigSide = landscape ? (int)(screenSide / 3d * SCALING) : screenSide - padding * 2;
            var smallSide = landscape ? screenSide - bigSide * 2 - 4 * padding : screenSide - padding * 2;
            var smallSidesDifference = landscape ? (smallSide - bigSide) / 2 : 0;

            // In portrait the X values are whole screen widths apart: padding - 2S, padding - S,
            // padding, padding + S and padding + 2S, so one cover fills the view at a time.
            var leftPreviousX = landscape ? -bigSide - padding : padding - screenSide * 2;
            var middlePreviousX = landscape ? padding : padding - screenSide;
            var middleCurrentX = landscape ? middlePreviousX + bigSide + padding : padding;
            var middleNextX = landscape ? middleCurrentX + smallSide + padding : padding + screenSide;
            var rightNextX = landscape ? middleNextX + bigSide + padding : padding + screenSide * 2;

            var xValues = new[] { leftPreviousX, middlePreviousX, middleCurrentX, middleNextX, rightNextX };
            var yValues = new[]
            {
                smallSidesDifference, smallSidesDifference, HIGH_Y, smallSidesDifference, smallSidesDifference,
            };
            // The second entry is the middle slot's side; CarouselHeight and CurrentCoverSide read
            // Sides[1].
            var sides = new[] { bigSide, smallSide, bigSide, bigSide };

            return new(padding, carouselItemInfoHeight, sides, xValues, yValues);
        }

        /// <summary>
        /// Builds the hidden "not tuned" panel, with the channel cover on top and the message below
        /// it, and stores it in PlaybackStoppedContainer, whose width ResetCarousel later sets.
        /// </summary>
        private IUIElementContainer CreatePlaybackStoppedContainer()
        {
            var container = new ConstraintContainer
            {
                WidthMode = SizeMode.ParentSide,
                HeightMode = SizeMode.MatchParent,
                Visibility = Stingray.UI.Property.Interface.Visibility.Hidden,
                HorizontalLayoutGravity = LayoutGravity.Left,
            };

            var text = new TextElement(TextStyle.BoldText)
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.WrapContent,
                Text = Resources.Strings.AudioChannelPlayerMessageChannelNotTuned,
                TextColor = Colors.White,
                TextAlignment = TextAlignment.Center,
            };

            container.AddChild(text);

            // The height taken here is only the starting value; ResetCarousel resizes the channel
            // cover to the current side.
            ChannelCover = new ImageElement
            {
                WidthMode = SizeMode.MatchParent,
                Height = CurrentCoverSide,
                ContentMode = ContentMode.ScaleAspectFit,
                AccessibilityType = Stingray.UI.Property.Interface.ImportantForAccessibility.Yes,
                AccessibilityLabel = Resources.Strings.AccessibilityPlayerAlbumCover,
            };

            container.AddChild(ChannelCover);
            var constraintSet = new SCConstraintSet();
            constraintSet.Clone(container);
            constraintSet.ConstrainHeight(text, -1);
            constraintSet.Connect(ChannelCover, ConstraintSide.Top, null, ConstraintSide.Top);
            constraintSet.Connect(text, ConstraintSide.Top, ChannelCover, ConstraintSide.Bottom);
            constraintSet.Connect(text, ConstraintSide.Bottom, null, ConstraintSide.Bottom);
            constraintSet.ApplyTo(container);
            PlaybackStoppedContainer = container;

            return PlaybackStoppedContainer;
        }

        private void OnRotation(object sender, OnRotationEventArgs rotationEventArgs)
        {
            ResetCarousel();
        }

        /// <summary>
        /// Moves only X and overlay button positions back to the resting slots; sizes and Y are
        /// left untouched.
        /// </summary>
        private void ResetHorizontalPositions()
        {
            for (var i = 0; i < NumberOfCarouselTracks; i++)
            {
                var track = CarouselTracks[i];
                var x = CurrentValues.XValues[i + 1];

                track.CoverContainer.X = x;
                track.OverlayButton.X = x + CurrentValues.Sides[i] + OVERLAY_BUTTON_PADDING;

                if (track == GetCarouselTrack(CarouselTrackPosition.Current))
                {
                    CoverOverlayContainer.X = x;
                }
            }
        }

        /// <summary>
        /// Geometry for one orientation: Sides holds one entry per track, and XValues and YValues
        /// hold five slots, where index 0 is the off-screen slot an advancing first track moves
        /// into.
        /// </summary>
        private struct CarouselValues
        {
            public CarouselValues(int padding, int trackInfoHeight, int[] sides, int[] xValues, int[] yValues)
            {
                Padding = padding;
                TrackInfoHeight = trackInfoHeight;
                Sides = sides;
                XValues = xValues;
                YValues = yValues;
            }

            public int Padding { get; }

            public int[] Sides { get; }

            public int TrackInfoHeight { get; }

            public int[] XValues { get; }

            public int[] YValues { get; }
        }
    }
}
