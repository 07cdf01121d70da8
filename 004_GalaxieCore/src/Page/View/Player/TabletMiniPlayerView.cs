using System;
using Communication.Galaxie;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Component;
using Galaxie.Core.Page.Text;
using Galaxie.Core.Resources;
using Galaxie.Core.Service;
using Galaxie.Core.Setup;
using Stingray.Chromecast.Context;
using Stingray.UI.Animation;
using Stingray.UI.Animation.Implementation;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Threading;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.View.Player
{
    /// <summary>
    /// See <see cref="IPlayerBarView" />.
    /// </summary>
    public class TabletMiniPlayerView : IPlayerBarView, IDisposable
    {
        #region Sizes

        /// <summary>
        /// The size of the album cover and of the player bar.
        /// </summary>
        private const int ALBUM_COVER_SIZE = 100;

        /// <summary>
        /// The width of a control element including gravity.
        /// </summary>
        private const int CONTROLS_ELEMENT_WIDTH = 335;

        /// <summary>
        /// The margin on the left and on the right.
        /// </summary>
        private const int PROTECTION_MARGIN = 12;

        /// <summary>
        /// The maximum value of the alpha for the background.
        /// </summary>
        private const float BACKGROUND_MAX_ALPHA = 0.6f;

        /// <summary>
        /// The height of the seekbar.
        /// </summary>
        private const int SEEKBAR_HEIGHT = 2;

        /// <summary>
        /// The spacing between the seekbar and the time labels.
        /// </summary>
        private const int SEEKBAR_TIME_SPACING = 4;

        /// <summary>
        /// The font size of the channel name.
        /// </summary>
        private const int CHANNEL_NAME_FONT_SIZE = 16;

        /// <summary>
        /// The font size of the track artist name.
        /// </summary>
        private const int TRACK_ARTIST_FONT_SIZE = 14;

        /// <summary>
        /// The font size of the track name.
        /// </summary>
        private const int TRACK_NAME_FONT_SIZE = 16;

        /// <summary>
        /// The font size of the track time.
        /// </summary>
        private const int TRACK_TIME_FONT_SIZE = 14;

        /// <summary>
        /// The flat icon path to the maximize button image
        /// </summary>
        private static readonly string MAXIMIZE_BUTTON_IMAGE = Images.ButtonMaximize;

        /// <summary>
        /// The flat icon path to the minimize button image
        /// </summary>
        private static readonly string MINIMIZE_BUTTON_IMAGE = Images.ButtonMinimize;

        /// <summary>
        /// The channel name font. 
        /// </summary>
        private static readonly Font CHANNEL_NAME_FONT = Fonts.SEMIBOLD.WithSize(CHANNEL_NAME_FONT_SIZE);

        /// <summary>
        /// The track artist font. 
        /// </summary>
        private static readonly Font TRACK_ARTIST_FONT = Fonts.NORMAL.WithSize(TRACK_ARTIST_FONT_SIZE);

        /// <summary>
        /// The track name font. 
        /// </summary>
        private static readonly Font TRACK_NAME_FONT = Fonts.SEMIBOLD.WithSize(TRACK_NAME_FONT_SIZE);

        /// <summary>
        /// The track time font. 
        /// </summary>
        private static readonly Font TRACK_TIME_FONT = Fonts.LIGHT.WithSize(TRACK_TIME_FONT_SIZE);

        #endregion Sizes

        #region Fields

        /// <summary>
        /// The container of the banner ad.
        /// </summary>
        private readonly IUIElement bannerAdContainer;

        /// <summary>
        /// The UI thread queue.
        /// </summary>
        private readonly IUIThreadQueue uiThread;

        /// <summary>
        /// The container of the album cover.
        /// </summary>
        private IUIElementContainer albumCoverContainer;

        /// <summary>
        /// The album cover image.
        /// </summary>
        private IImageElement albumCoverElement;

        /// <summary>
        /// The loader displayed over the album cover.
        /// </summary>
        private IUIElementContainer albumCoverLoader;

        /// <summary>
        /// The visibility animation of the album cover.
        /// </summary>
        private IAlphaAnimation albumCoverVisibilityAnimation;

        /// <summary>
        /// The container of the artist and channel names.
        /// </summary>
        private IUIElementContainer artistAndChannelContainer;

        /// <summary>
        /// The visibility animation of the artist and channel container.
        /// </summary>
        private IAlphaAnimation artistAndChannelContainerVisibilityAnimation;

        /// <summary>
        /// The cast button.
        /// </summary>
        private CastButton castButton;

        /// <summary>
        /// The current channel cover.
        /// </summary>
        private Uri channelCover;

        /// <summary>
        /// The channel name text.
        /// </summary>
        private ITextElement channelNameTextElement;

        /// <summary>
        /// The anchor of the channel popup.
        /// </summary>
        private IUIElement channelPopupAnchor;

        /// <summary>
        /// The decorated artist information.
        /// </summary>
        private DecoratedTitleInfo decoratedArtistInfo;

        /// <summary>
        /// The decorated channel information.
        /// </summary>
        private DecoratedTitleInfo decoratedChannelInfo;

        /// <summary>
        /// The decorated track information.
        /// </summary>
        private DecoratedTitleInfo decoratedTrackInfo;

        /// <summary>
        /// The cover displayed when the playback is stopped.
        /// </summary>
        private IImageElement playbackStoppedCoverElement;

        /// <summary>
        /// The button that minimizes or maximizes the player.
        /// </summary>
        private IImageButtonElement playerResizeButton;

        /// <summary>
        /// The root view.
        /// </summary>
        private ConstraintContainer rootView;

        /// <summary>
        /// The seekbar.
        /// </summary>
        private ISeekBarElement seekBar;

        /// <summary>
        /// The track artist text.
        /// </summary>
        private ITextElement trackArtistTextElement;

        /// <summary>
        /// The current track cover.
        /// </summary>
        private Uri trackCover;

        /// <summary>
        /// The track current time text.
        /// </summary>
        private ITextElement trackCurrentTime;

        /// <summary>
        /// The visibility animation of the track current time.
        /// </summary>
        private IAlphaAnimation trackCurrentTimeVisibilityAnimation;

        /// <summary>
        /// The track duration text.
        /// </summary>
        private ITextElement trackDuration;

        /// <summary>
        /// The visibility animation of the track duration.
        /// </summary>
        private IAlphaAnimation trackDurationVisibilityAnimation;

        /// <summary>
        /// The track name text.
        /// </summary>
        private ITextElement trackNameTextElement;

        /// <summary>
        /// The visibility animation of the track name.
        /// </summary>
        private IAlphaAnimation trackNameVisibilityAnimation;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Constructs a <see cref="TabletMiniPlayerView" />.
        /// </summary>
        /// <param name="uiThread">The UI thread queue.</param>
        /// <param name="bannerAdContainer">The container of the banner ad.</param>
        public TabletMiniPlayerView(IUIThreadQueue uiThread, IUIElement bannerAdContainer)
        {
            this.uiThread = uiThread ?? throw new ArgumentNullException(nameof(uiThread));
            this.bannerAdContainer = bannerAdContainer ?? throw new ArgumentNullException(nameof(bannerAdContainer));
        }

        #endregion Constructor

        #region IMiniPlayerView

        /// <inheritdoc cref="IPlayerBarView" />
        public void AnimateMaximizedVisibility() => AnimateVisibility(1);

        /// <inheritdoc cref="IPlayerBarView" />
        public void AnimateMinimizedVisibility() => AnimateVisibility(0);

        /// <inheritdoc cref="IPlayerBarView" />
        public void SetChannelClickAction(Action<IUIElement> clickAction)
        {
            // Calling this before CreateView does nothing, because the element does not exist yet.
            channelNameTextElement?.SetClickAction(
                () =>
                {
                    // The popup anchor is passed rather than the text. The anchor spans the height
                    // of the artist and channel row and is pinned to its right edge, where the
                    // right-aligned channel name sits.
                    clickAction?.Invoke(channelPopupAnchor);
                });
        }

        /// <inheritdoc cref="IPlayerBarView" />
        public void SetChannelCover(Uri newChannelCover)
        {
            channelCover = newChannelCover;
            playbackStoppedCoverElement.Image = channelCover == null ? null : Image.FromUrl(channelCover.AbsoluteUri);
        }

        /// <inheritdoc cref="IPlayerBarView" />
        public void SetMaximizedStatus()
        {
            // The button shows the opposite action: minimize while maximized, maximize while
            // minimized.
            playerResizeButton.Image = MINIMIZE_BUTTON_IMAGE;
            playerResizeButton.AccessibilityLabel = Strings.AccessibilityPlayerCollapse;

            // Set the maximized alphas and background color percentages
            albumCoverContainer.Opacity = 0;
            trackNameTextElement.Opacity = 0;
            artistAndChannelContainer.Opacity = 0;
            trackCurrentTime.Opacity = 1;
            trackDuration.Opacity = 1;
            // Maximized means a transparent background.
            rootView.BackgroundColor = GetRootBackgroundColor(0f);
            bannerAdContainer.BackgroundColor = rootView.BackgroundColor;
        }

        /// <inheritdoc cref="IPlayerBarView" />
        public void SetMaximizedVisibility(float percentage)
        {
            // Only values above 1 are clamped. Without the clamp, the time labels would exceed
            // full opacity and the background alpha, computed from 1 minus the percentage, would
            // go negative.
            if (percentage > 1)
            {
                percentage = 1f;
            }

            albumCoverContainer.Opacity = ComputeChannelInfoOpacity(percentage);
            trackNameTextElement.Opacity = ComputeChannelInfoOpacity(percentage);
            artistAndChannelContainer.Opacity = ComputeChannelInfoOpacity(percentage);
            trackCurrentTime.Opacity = ComputeTrackTimeOpacity(percentage);
            trackDuration.Opacity = ComputeTrackTimeOpacity(percentage);
            // The ad container always copies the root color so the bar and the ad strip read as
            // one band at every step.
            rootView.BackgroundColor = GetRootBackgroundColor(1f - percentage);
            bannerAdContainer.BackgroundColor = rootView.BackgroundColor;
        }

        /// <inheritdoc cref="IPlayerBarView" />
        public void SetMinimizedStatus()
        {
            playerResizeButton.Image = MAXIMIZE_BUTTON_IMAGE;
            playerResizeButton.AccessibilityLabel = Strings.AccessibilityPlayerExpand;

            // Set the minimized alphas and background color percentages
            albumCoverContainer.Opacity = 1;
            trackNameTextElement.Opacity = 1;
            artistAndChannelContainer.Opacity = 1;
            trackCurrentTime.Opacity = 0;
            trackDuration.Opacity = 0;
            // Minimized uses the full background alpha, which matches the initial color set in
            // CreateView.
            rootView.BackgroundColor = GetRootBackgroundColor(1f);
            bannerAdContainer.BackgroundColor = rootView.BackgroundColor;
        }

        /// <inheritdoc cref="IPlayerBarView" />
        public void SetMinimizeMaximizeButtonClickAction(Action minimizeMaximizeButtonPressed)
        {
            playerResizeButton.SetClickAction(minimizeMaximizeButtonPressed);
        }

        /// <inheritdoc cref="IPlayerBarView" />
        public void SetTrackCover(Uri newTrackCover)
        {
            // A null cover clears the image and leaves the loader and cover visibilities as they
            // are.
            trackCover = newTrackCover;
            Image image = trackCover == null ? null : Image.FromUrl(trackCover.AbsoluteUri);
            // The cover only replaces the loader or the stopped cover once loading reports
            // success. Until then, whatever OnTunedStateChanged last showed stays visible.
            image?.OnLoadFinished(ShowCoverImage);
            albumCoverElement.Image = image;
        }

        /// <inheritdoc cref="IPlayerBarView" />
        public void SetTrackTime(TimeSpan newTrackCurrentTime, TimeSpan newTrackDuration)
        {
            // TimeSpan.MaxValue marks an unknown time. When both values are unknown the bar is
            // shown full (10 of 10). When only one is unknown it is shown empty (0 of 10). The 10
            // is only a nonzero scale for those two cases.
            if (newTrackCurrentTime == TimeSpan.MaxValue && newTrackDuration == TimeSpan.MaxValue)
            {
                seekBar.Max = 10;
                seekBar.Value = 10;
            }
            else if (newTrackCurrentTime == TimeSpan.MaxValue || newTrackDuration == TimeSpan.MaxValue)
            {
                seekBar.Max = 10;
                seekBar.Value = 0;
            }
            else
            {
                // Both values round up to whole seconds, so a duration of 3:25.4 gives a Max of
                // 206, and the bar never ends short of the label.
                seekBar.Max = (int)Math.Ceiling(newTrackDuration.TotalSeconds);
                seekBar.Value = (int)Math.Ceiling(newTrackCurrentTime.TotalSeconds);
            }

            // Update the current time and total duration labels
            string trackDurationString = string.Empty;
            // An unknown duration blanks both labels: the current time here, and the duration
            // through the empty string below.
            if (newTrackDuration == TimeSpan.MaxValue)
            {
                trackCurrentTime.Text = string.Empty;
            }
            else if (newTrackDuration.TotalHours >= 1)
            {
                trackCurrentTime.Text = newTrackCurrentTime.ToString(@"h\:mm\:ss");
                trackDurationString = newTrackDuration.ToString(@"h\:mm\:ss");
            }
            else
            {
                trackCurrentTime.Text = newTrackCurrentTime.ToString(@"m\:ss");
                trackDurationString = newTrackDuration.ToString(@"m\:ss");
            }

            // The duration text is only assigned when it differs, so a tick that only moves the
            // current time leaves this label alone.
            if (trackDuration.Text != trackDurationString)
            {
                trackDuration.Text = trackDurationString;
            }
        }

        /// <inheritdoc cref="IPlayerBarView" />
        public void UpdateCurrentLikeStatus(ITrack currentTrack)
        {
            // Only the like hearts change here. The names come from what UpdateTrackAttributedText
            // last stored in the decorated info.
            decoratedTrackInfo.LikeStatus = currentTrack.LikeStatus;
            trackNameTextElement.AttributedText = trackNameTextElement.MakeAttributedText(decoratedTrackInfo);
            decoratedArtistInfo.LikeStatus = currentTrack.ArtistDisplayLikeStatus;
            trackArtistTextElement.AttributedText = trackArtistTextElement.MakeAttributedText(decoratedArtistInfo);
        }

        /// <inheritdoc cref="IPlayerBarView" />
        public void OnTunedStateChanged(TunedState tunedState)
        {
            // Any state other than these leaves the cover visibilities unchanged. The track cover
            // itself is only made visible by a successful image load.
            switch (tunedState)
            {
                case TunedState.Untuned:
                case TunedState.PlaybackStopped:
                    albumCoverLoader.Visibility = Visibility.Gone;
                    albumCoverElement.Visibility = Visibility.Gone;
                    // Untuned and stopped states show the channel cover set through
                    // SetChannelCover in place of the track cover.
                    playbackStoppedCoverElement.Visibility = Visibility.Visible;
                    break;
                case TunedState.Tuning:
                    albumCoverLoader.Visibility = Visibility.Visible;
                    albumCoverElement.Visibility = Visibility.Gone;
                    playbackStoppedCoverElement.Visibility = Visibility.Gone;
                    break;
            }
        }

        /// <inheritdoc cref="IPlayerBarView" />
        public void ShowChannelOrTrackInfo(bool isChannelInfo)
        {
            // No need to do anything here, this is adapted to phones.
        }

        /// <inheritdoc cref="IPlayerBarView" />
        public void UpdateChannelAttributedText(Channel channel)
        {
            // A null channel leaves the previous channel text in place.
            if (channel is null)
            {
                return;
            }

            string channelName = channel.Name;
            // Every RadioChannel shows the shared radio string in place of its own name.
            if (channel is RadioChannel)
            {
                channelName = Strings.StingrayRadio;
            }

            // The decorated info is created in CreateView and mutated in place, so this must only
            // run after CreateView.
            decoratedChannelInfo.Name = channelName;
            decoratedChannelInfo.LikeStatus = channel.LikeStatus;
            decoratedChannelInfo.Number = channel.Number;
            // The menu icon depends on ChannelType, which is checked separately from the
            // RadioChannel type test above.
            decoratedChannelInfo.HasMenuIcon = channel.ChannelType != ChannelType.Radio;

            AttributedText channelInfoString = channelNameTextElement.MakeAttributedText(decoratedChannelInfo);
            channelNameTextElement.AttributedText = channelInfoString;
        }

        /// <inheritdoc cref="IPlayerBarView" />
        public void UpdateTrackAttributedText(ITrack track)
        {
            // A null track blanks both texts but keeps the decorated names and like statuses from
            // the previous track.
            if (track == null)
            {
                trackNameTextElement.AttributedText = new AttributedText(string.Empty);
                trackArtistTextElement.AttributedText = new AttributedText(string.Empty);
            }
            else
            {
                decoratedTrackInfo.Name = track.Title;
                decoratedTrackInfo.LikeStatus = track.LikeStatus;
                trackNameTextElement.AttributedText = trackNameTextElement.MakeAttributedText(decoratedTrackInfo);
                decoratedArtistInfo.Name = track.ArtistDisplayWithNames;
                decoratedArtistInfo.LikeStatus = track.ArtistDisplayLikeStatus;
                trackArtistTextElement.AttributedText = trackArtistTextElement.MakeAttributedText(decoratedArtistInfo);
            }
        }

        #endregion IMiniPlayerView

        #region IViewHolder

        /// <inheritdoc cref="IPlayerBarView" />
        public IUIElement CreateView()
        {
            // The cast button exists only for this brand. Everywhere else castButton stays null
            // and UpdateCastState does nothing.
            bool castIsSupported = AppInformation.Brand == AppBrand.LastLaugh;

            // The root is taller than the 100-unit cover, and the cover is centred vertically
            // within it.
            rootView = new ConstraintContainer
            {
                Height = 130,
                WidthMode = SizeMode.MatchParent,
                BackgroundColor = GetRootBackgroundColor(1.0f),
                AccessibilityType = ImportantForAccessibility.No
            };
            
            // The ad container takes the root color from the start so the two match before any
            // transition runs.
            bannerAdContainer.BackgroundColor = rootView.BackgroundColor;

            albumCoverContainer = new UIElementAbsoluteContainer
            {
                Height = ALBUM_COVER_SIZE,
                Width = ALBUM_COVER_SIZE,
                AccessibilityType = ImportantForAccessibility.AutoDetermine
            };
            rootView.AddChild(albumCoverContainer);

            albumCoverElement = new ImageElement
            {
                HeightMode = SizeMode.MatchParent,
                WidthMode = SizeMode.MatchParent
            };
            albumCoverContainer.AddChild(albumCoverElement);

            playbackStoppedCoverElement = new ImageElement()
            {
                HeightMode = SizeMode.MatchParent,
                WidthMode = SizeMode.MatchParent,
                Visibility = Visibility.Gone
            };
            albumCoverContainer.AddChild(playbackStoppedCoverElement);

            albumCoverLoader = CreateImageLoadingPlaceholder();
            // The loader is added after both covers so it lies over them.
            albumCoverContainer.AddChild(albumCoverLoader);

            trackNameTextElement = new TextElement()
            {
                HeightMode = SizeMode.WrapContent,
                WidthMode = SizeMode.Match0Constraint,
                TextAlignment = TextAlignment.Center,
                Lines = 1
            };
            rootView.AddChild(trackNameTextElement);

            decoratedTrackInfo = new DecoratedTitleInfo
            {
                NameAttributes = new TextAttributes
                {
                    Font = TRACK_NAME_FONT,
                    TextColor = Colors.White
                },
                LikeStatusAttributes = new TextAttributes
                {
                    Font = Fonts.ICONS.WithSize(TRACK_NAME_FONT_SIZE),
                    TextColor = Colors.RedHeartColor
                }
            };

            channelPopupAnchor = new UIElement
            {
                HeightMode = SizeMode.Match0Constraint,
                Width = 10 // Width cannot be 0 or constraint would be considered broken
            };
            rootView.AddChild(channelPopupAnchor);

            artistAndChannelContainer = new UIElementAbsoluteContainer()
            {
                HeightMode = SizeMode.WrapContent,
                WidthMode = SizeMode.Match0Constraint
            };
            rootView.AddChild(artistAndChannelContainer);

            // The artist and channel texts share one row: 40% on the left for the artist and 60%
            // on the right for the channel.
            trackArtistTextElement = new TextElement()
            {
                HeightMode = SizeMode.WrapContent,
                WidthPercent = 0.4f,
                TextAlignment = TextAlignment.Center,
                HorizontalLayoutGravity = LayoutGravity.Left,
                VerticalLayoutGravity = LayoutGravity.Bottom,
                LineBreak = LineBreak.TruncateMiddle,
                Lines = 1
            };
            artistAndChannelContainer.AddChild(trackArtistTextElement);

            decoratedArtistInfo = new DecoratedTitleInfo
            {
                NameAttributes = new TextAttributes
                {
                    Font = TRACK_ARTIST_FONT,
                    TextColor = Colors.GrayLight7D
                },
                LikeStatusAttributes = new TextAttributes
                {
                    Font = Fonts.ICONS.WithSize(TRACK_ARTIST_FONT_SIZE),
                    TextColor = Colors.RedHeartColor
                }
            };

            channelNameTextElement = new TextElement()
            {
                HeightMode = SizeMode.WrapContent,
                WidthPercent = 0.6f,
                HorizontalLayoutGravity = LayoutGravity.Right,
                TextAlignment = TextAlignment.CenterForNumbers,
                LineBreak = LineBreak.TruncateMiddle,
                Lines = 1
            };
            artistAndChannelContainer.AddChild(channelNameTextElement);

            decoratedChannelInfo = new DecoratedTitleInfo
            {
                NameAttributes = new TextAttributes
                {
                    Font = CHANNEL_NAME_FONT,
                    TextColor = Colors.White
                },
                LikeStatusAttributes = new TextAttributes
                {
                    Font = Fonts.ICONS.WithSize(CHANNEL_NAME_FONT_SIZE),
                    TextColor = Colors.RedHeartColor
                },
                NumberAttributes = new TextAttributes
                {
                    Font = CHANNEL_NAME_FONT,
                    TextColor = Colors.GrayLight7D
                },
                MenuIconAttributes = new TextAttributes
                {
                    Font = Fonts.ICONS.WithSize(CHANNEL_NAME_FONT_SIZE),
                    TextColor = Colors.White
                }
            };

            // The time labels start hidden because the bar is built in the minimized state.
            trackCurrentTime = new TextElement()
            {
                HeightMode = SizeMode.WrapContent,
                WidthMode = SizeMode.WrapContent,
                Font = TRACK_TIME_FONT,
                TextColor = Colors.GrayLight7D,
                PaddingRight = SEEKBAR_TIME_SPACING,
                Opacity = 0
            };
            rootView.AddChild(trackCurrentTime);

            // The seek bar is display only: touch and scrubber are off, and it is hidden from
            // accessibility.
            seekBar = new SeekBarElement
            {
                Height = SEEKBAR_HEIGHT,
                WidthMode = SizeMode.Match0Constraint,
                BarHeight = SEEKBAR_HEIGHT,
                MinimumTrackColor = Colors.StingrayBlue,
                MaximumTrackColor = Colors.GrayLight7D,
                EnableTouch = false,
                ShowScrubber = false,
                Value = 0,
                AccessibilityType = ImportantForAccessibility.No
            };
            rootView.AddChild(seekBar);

            trackDuration = new TextElement
            {
                HeightMode = SizeMode.WrapContent,
                WidthMode = SizeMode.WrapContent,
                Font = TRACK_TIME_FONT,
                TextColor = Colors.GrayLight7D,
                PaddingLeft = SEEKBAR_TIME_SPACING,
                Opacity = 0
            };
            rootView.AddChild(trackDuration);

            // PlayerControls stays null until CreateView runs.
            PlayerControls = new PlayerControlsView();

            IUIElement controls = PlayerControls.CreateView();
            controls.Width = CONTROLS_ELEMENT_WIDTH;
            controls.HorizontalLayoutGravity = LayoutGravity.Center;
            controls.VerticalLayoutGravity = LayoutGravity.Center;
            controls.PaddingTop = 5;
            rootView.AddChild(controls);

            if (castIsSupported)
            {
	            castButton = new CastButton();
	            castButton.SetClickAction(() => { CastButtonAction?.Invoke(); });
	            rootView.AddChild(castButton);
            }

            playerResizeButton = new ImageButtonElement
            {
                HeightMode = SizeMode.Match0Constraint,
                Width = SEEKBAR_TIME_SPACING + 80 + 24 + SEEKBAR_TIME_SPACING, // same width as first and last icon images in controls
                AccessibilityType = ImportantForAccessibility.Auto
            };
            rootView.AddChild(playerResizeButton);

            // Each animation is bound to its element here, so the elements must already exist. The
            // animations are reused on every transition.
            albumCoverVisibilityAnimation = CreateVisibilityAnimation(albumCoverContainer);
            trackNameVisibilityAnimation = CreateVisibilityAnimation(trackNameTextElement);
            artistAndChannelContainerVisibilityAnimation = CreateVisibilityAnimation(artistAndChannelContainer);
            trackCurrentTimeVisibilityAnimation = CreateVisibilityAnimation(trackCurrentTime);
            trackDurationVisibilityAnimation = CreateVisibilityAnimation(trackDuration);

            // The set is cloned only after every child is added, so it covers all of them. ApplyTo
            // at the end is what makes the constraints take effect.
            SCConstraintSet constraintSet = new SCConstraintSet();
            constraintSet.Clone(rootView);

            // Width constraints
            constraintSet.ConstrainWidth(trackNameTextElement, -1);
            constraintSet.ConstrainWidth(artistAndChannelContainer, -1);
            constraintSet.ConstrainWidth(seekBar, -1);
            constraintSet.ConstrainHeight(playerResizeButton, -1);
            constraintSet.ConstrainHeight(channelPopupAnchor, -1);

            // Horizontal constraints
            constraintSet.Connect(albumCoverContainer, ConstraintSide.LEFT, null, ConstraintSide.LEFT,
                                  PROTECTION_MARGIN);
            // The seek bar runs from 12 units past the cover to 12 units before the resize button.
            // The track name and the artist and channel row take the same span.
            constraintSet.Connect(seekBar, ConstraintSide.LEFT, albumCoverContainer, ConstraintSide.RIGHT,
                                  PROTECTION_MARGIN);
            constraintSet.Connect(seekBar, ConstraintSide.RIGHT, playerResizeButton, ConstraintSide.LEFT,
                                  PROTECTION_MARGIN);
            constraintSet.Connect(playerResizeButton, ConstraintSide.RIGHT, null, ConstraintSide.RIGHT, 0);

            // Center constraints
            constraintSet.Connect(trackNameTextElement, ConstraintSide.LEFT, seekBar, ConstraintSide.LEFT, 0);
            constraintSet.Connect(trackNameTextElement, ConstraintSide.RIGHT, seekBar,
                                  ConstraintSide.RIGHT, 0);
            constraintSet.Connect(artistAndChannelContainer, ConstraintSide.LEFT, seekBar, ConstraintSide.LEFT, 0);
            constraintSet.Connect(artistAndChannelContainer, ConstraintSide.RIGHT, seekBar,
                                  ConstraintSide.RIGHT, 0);
            // The time labels sit just outside the seek bar ends, over the margin next to the
            // cover and before the resize button. This is why the current time only fades in once
            // the cover has faded out.
            constraintSet.Connect(trackCurrentTime, ConstraintSide.RIGHT, seekBar, ConstraintSide.LEFT, 0);
            constraintSet.Connect(trackDuration, ConstraintSide.LEFT, seekBar, ConstraintSide.RIGHT, 0);
            constraintSet.CenterVertically(albumCoverContainer, null);
            constraintSet.CenterVertically(trackCurrentTime, seekBar);
            constraintSet.CenterVertically(trackDuration, seekBar);
            // The controls are centred on the resize button, which runs from the seek bar's bottom
            // to the root's bottom. The controls and the button therefore share one row below the
            // bar.
            constraintSet.CenterVertically(controls, playerResizeButton);

            // Between constraints
            constraintSet.Connect(trackNameTextElement, ConstraintSide.TOP, albumCoverContainer, ConstraintSide.TOP, 0);
            // The artist and channel row ends 5 units above the seek bar.
            constraintSet.Connect(artistAndChannelContainer, ConstraintSide.BOTTOM, seekBar, ConstraintSide.TOP, 5);
            constraintSet.Connect(playerResizeButton, ConstraintSide.TOP, seekBar, ConstraintSide.BOTTOM, 0);
            constraintSet.Connect(playerResizeButton, ConstraintSide.BOTTOM, null, ConstraintSide.BOTTOM, 0);
            constraintSet.Connect(channelPopupAnchor, ConstraintSide.TOP, artistAndChannelContainer,
                                  ConstraintSide.TOP, 0);
            constraintSet.Connect(channelPopupAnchor, ConstraintSide.BOTTOM, artistAndChannelContainer,
                                  ConstraintSide.BOTTOM, 0);

            // Between another constraints
            constraintSet.Connect(channelPopupAnchor, ConstraintSide.RIGHT, artistAndChannelContainer,
                                  ConstraintSide.RIGHT, 0);
            // This ties the seek bar's bottom to the top of the controls, which fixes the bar's
            // vertical position.
            constraintSet.Connect(seekBar, ConstraintSide.BOTTOM, controls, ConstraintSide.TOP, 0);
            if (castIsSupported && castButton != null)
            {
                constraintSet.CenterVertically(castButton, controls);
                // The cast button's right edge lines up with the seek bar's end, in the controls
                // row.
                constraintSet.Connect(castButton, ConstraintSide.RIGHT, seekBar, ConstraintSide.RIGHT, 0);
            }

            constraintSet.ApplyTo(rootView);
            return rootView;
        }

        /// <inheritdoc cref="IDisposable" />
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the resources of this view.
        /// </summary>
        /// <param name="disposing">Whether the managed resources are being released.</param>
        protected virtual void Dispose(bool disposing)
        {
        }

        #endregion IViewHolder

        #region Cast

        /// <inheritdoc />
        public Action CastButtonAction { get; set; }

        /// <inheritdoc />
        public void UpdateCastState(CastState castState)
        {
            castButton?.UpdateCastButtonState(castState);
        }

        #endregion

        /// <summary>
        /// See <see cref="IPlayerBarView" />.
        /// </summary>
        public IPlayerControlsView PlayerControls { get; private set; }

        #region Private Methods

        /// <summary>
        /// Animates the visibility information depending on its current status.
        /// </summary>
        /// <param name="percentage">
        /// The percentage of the view shown or hidden. 0 means that the view is hidden and 1 means it is fully
        /// displayed.
        /// </param>
        private void AnimateVisibility(float percentage)
        {
            // Running alpha animations are cancelled before their targets change. A transition
            // reversed midway then starts from the current alpha instead of finishing toward the
            // old target.
            albumCoverVisibilityAnimation.Cancel();
            trackNameVisibilityAnimation.Cancel();
            artistAndChannelContainerVisibilityAnimation.Cancel();
            trackCurrentTimeVisibilityAnimation.Cancel();
            trackDurationVisibilityAnimation.Cancel();

            albumCoverVisibilityAnimation.ToAlpha = ComputeChannelInfoOpacity(percentage);
            trackNameVisibilityAnimation.ToAlpha = ComputeChannelInfoOpacity(percentage);
            artistAndChannelContainerVisibilityAnimation.ToAlpha = ComputeChannelInfoOpacity(percentage);
            trackCurrentTimeVisibilityAnimation.ToAlpha = ComputeTrackTimeOpacity(percentage);
            trackDurationVisibilityAnimation.ToAlpha = ComputeTrackTimeOpacity(percentage);

            // The same target color goes to both the root and the ad container, keeping them
            // matched when the animation ends.
            Color rootViewToColor = GetRootBackgroundColor(1f - percentage);

            // The color animations are built fresh on each call. Their getter reads the element's
            // current color, so each one starts from wherever the background is now.
            ColorPropertyAnimation rootViewBackgroundColorAnimation =
                CreateBackgroundColorAnimation(rootView, rootViewToColor);
            ColorPropertyAnimation bannerAdContainerBackgroundColorAnimation =
                CreateBackgroundColorAnimation(bannerAdContainer, rootViewToColor);

            // All alpha and color animations share the 350 ms ease-in-out timing, so they move in
            // step.
            albumCoverVisibilityAnimation.Start();
            trackNameVisibilityAnimation.Start();
            artistAndChannelContainerVisibilityAnimation.Start();
            trackCurrentTimeVisibilityAnimation.Start();
            trackDurationVisibilityAnimation.Start();

            rootViewBackgroundColorAnimation.Start();
            bannerAdContainerBackgroundColorAnimation.Start();
        }

        /// <summary>
        /// Computes the opacity for some elements depending on the current layout percentage.
        /// </summary>
        /// <param name="percentage">The layout percentage.</param>
        /// <returns> The opacity accordingly. </returns>
        private float ComputeChannelInfoOpacity(float percentage)
        {
            // Over the first half of the transition the cover and channel info fade from fully
            // opaque to hidden, and they stay hidden after that. Example: 0 gives 1, 0.25 gives
            // 0.5, and 0.5 or more gives 0.
            return 1f - 2f * Math.Min(percentage, 0.5f);
        }

        /// <summary>
        /// Computes the opacity for some elements depending on the current layout percentage.
        /// </summary>
        /// <param name="percentage">The layout percentage.</param>
        /// <returns> The opacity accordingly. </returns>
        private float ComputeTrackTimeOpacity(float percentage)
        {
            // The time labels stay hidden for the first half and fade in over the second half, so
            // they never overlap the channel info. Example: 0.5 or less gives 0, 0.75 gives 0.5,
            // and 1 gives 1.
            return 2f * (Math.Max(0.5f, percentage) - 0.5f);
        }

        /// <summary>
        /// Creates a view which is a loader with some dimmed dark container.
        /// </summary>
        private UIElementAbsoluteContainer CreateImageLoadingPlaceholder()
        {
            UIElementAbsoluteContainer container = new UIElementAbsoluteContainer()
            {
                HeightMode = SizeMode.MatchParent,
                WidthMode = SizeMode.MatchParent,
                BackgroundColor = Colors.BlackAlpha40
            };
            LoaderElement loader = new LoaderElement
            {
                HorizontalLayoutGravity = LayoutGravity.Center,
                VerticalLayoutGravity = LayoutGravity.Center
            };
            container.AddChild(loader);

            return container;
        }

        /// <summary>
        /// Creates an alpha animation with a list of predefined parameters.
        /// </summary>
        /// <param name="uiElement">The UIElement the animation is applied to.</param>
        private IAlphaAnimation CreateVisibilityAnimation(IUIElement uiElement)
        {
            AlphaAnimation animation = new AlphaAnimation(uiElement)
            {
                Duration = 350,
                Interpolator = AnimationEasing.EaseInOut
            };
            return animation;
        }

        private void ShowCoverImage(bool success)
        {
            // The load callback is marshalled to the UI thread before any visibility is touched.
            uiThread.Call(
                () =>
                {
                    // A failed load changes nothing, so the loader or the stopped cover stays
                    // visible.
                    if (success)
                    {
                        albumCoverLoader.Visibility = Visibility.Gone;
                        albumCoverElement.Visibility = Visibility.Visible;
                        playbackStoppedCoverElement.Visibility = Visibility.Gone;
                    }
                });
        }

        #endregion Private Methods

        #region Private Static Methods

        /// <summary>
        /// Returns a color animation tweaking the background color
        /// </summary>
        /// <param name="element">The element whose background color is going to be animated.</param>
        /// <param name="toValue">The destination color value.</param>
        private static ColorPropertyAnimation CreateBackgroundColorAnimation(IUIElement element, Color toValue)
        {
            ColorPropertyAnimation animation = new ColorPropertyAnimation(element)
            {
                PropertyGetter = () => { return element.BackgroundColor; },
                PropertySetter = (Color v) => { element.BackgroundColor = v; },
                Duration = 350,
                Interpolator = AnimationEasing.EaseInOut,
                ToValue = toValue
            };
            return animation;
        }

        /// <summary>
        /// Builds and returns a color whose alpha is the one given as parameter.
        /// </summary>
        /// <param name="percentage">The percentage.</param>
        private static Color GetRootBackgroundColor(float percentage)
        {
            // Alpha scales from transparent at 0 up to BACKGROUND_MAX_ALPHA at 1. Example: 0.75
            // gives black at 0.45 alpha. Callers pass 1 minus the maximized percentage, so the
            // minimized bar is the darkest.
            return Color.FromRGBA(0, 0, 0, percentage * BACKGROUND_MAX_ALPHA);
        }

        #endregion Private Static Methods
    }
}
