/*
 * Builds and drives a compact phone player header: a fixed-height constraint layout with a thin
 * progress bar, a loader and looping equalizer icon at the start, a channel-name line that
 * cross-fades with a stacked track title and artist, an optional cast button and an
 * expand/collapse image. CreateView must run before any other member, because every other method
 * reads the elements and animations that it stores in fields. The tuned state and the minimized
 * flag together decide whether the seek bar shows. ShowChannelOrTrackInfo swaps the text lines
 * using six prebuilt fade animations. The Update methods rebuild attributed text only when the
 * cached DecoratedTitleInfo differs from the incoming data.
 */
using Stingray.Chromecast.Context;
using System;
using Communication.Galaxie;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Component;
using Galaxie.Core.Page.Text;
using Galaxie.Core.Service;
using Galaxie.Core.Setup;
using Stingray.UI.Animation;
using Stingray.UI.Animation.Implementation;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.View.Player
{
    public class PhoneHeaderView : IPlayerBarView
    {
        /// <summary>
        /// Used as the Duration of each of the six fade animations built by CreateFadeAnim.
        /// </summary>
        private const int FADE_DURATION = 250;
        /// <summary>
        /// Padding on both sides of the loader and the icon; LoaderWidth counts it twice.
        /// </summary>
        private const int LOADER_SIDE_PADDING = 2;
        /// <summary>
        /// Used for both the element height and the drawn bar height, so the bar fills the element.
        /// </summary>
        private const int SEEKBAR_HEIGHT = 3;

        public Action CastButtonAction { get; set; }

        /// <summary>
        /// Start offset of the channel name, so the text clears the loader/icon slot. If
        /// BIG_BOX_SIDE_PADDING were 40, the offset would be 2 * 2 + 40 = 44.
        /// </summary>
        private static int LoaderWidth => LOADER_SIDE_PADDING * 2 + PaddingDimensions.BIG_BOX_SIDE_PADDING;

        /// <summary>
        /// The cross-fade currently running. ShowHeaderTrackInfo cancels it before starting a new
        /// one.
        /// </summary>
        private IAnimationSet animationSet;
        private CastButton castButton;
        private ITextElement channelNameElement;
        private AlphaAnimation channelNameFadeInAnimation;
        private AlphaAnimation channelNameFadeOutAnimation;
        /// <summary>
        /// Last value passed to OnTunedStateChanged, read by AdjustSeekBarVisibility. It holds the
        /// enum default until the first call.
        /// </summary>
        private TunedState currentTunedState;
        private DecoratedTitleInfo decoratedArtist;
        private DecoratedTitleInfo decoratedChannel;
        private DecoratedTitleInfo decoratedTrack;
        private ILoaderElement headerLoader;
        private ConstraintContainer headerRoot;
        private LottieAnimationElement icon;
        /// <summary>
        /// Starts false, so the seek bar stays hidden until SetMinimizedStatus runs.
        /// </summary>
        private bool isMinimized;
        private IImageElement playerExpandCollapseButton;
        private SeekBarElement seekBar;
        /// <summary>
        /// Set by ShowChannelOrTrackInfo and read only in the Tuning case of OnTunedStateChanged to
        /// decide whether the loader appears.
        /// </summary>
        private bool showTrackInfo;
        private ITextElement trackArtistElement;
        private AlphaAnimation trackArtistFadeInAnimation;
        private AlphaAnimation trackArtistFadeOutAnimation;
        private ITextElement trackTitleElement;
        private AlphaAnimation trackTitleFadeInAnimation;
        private AlphaAnimation trackTitleFadeOutAnimation;

        /// <summary>
        /// Creates every child, lays them out with one constraint set and prepares the fade
        /// animations. It returns the root container and keeps references in fields for later
        /// updates.
        /// </summary>
        public IUIElement CreateView()
        {
            bool isStingrayApp = AppInformation.Brand == AppBrand.Stingray;

            // Height is fixed at 44; the width follows the parent.
            headerRoot = new ConstraintContainer
            {
                BackgroundColor = Colors.PlayerBackgroundColor,
                WidthMode = SizeMode.Wrap, // View will be occupy all the parent available width
                Height = 44,
                AccessibilityType = ImportantForAccessibility.No,
                AccessibilityLabel = Resources.Strings.AccessibilityPlayer
            };

            // Display-only progress bar: touch and scrubber are off, and only SetTrackTime changes
            // Max and Value.
            seekBar = new SeekBarElement
            {
                Height = SEEKBAR_HEIGHT,
                WidthMode = SizeMode.Wrap, // View will be occupy all the parent available width
                BarHeight = SEEKBAR_HEIGHT,
                MinimumTrackColor = Colors.StingrayBlue,
                MaximumTrackColor = Colors.GrayDark4D,
                EnableTouch = false,
                ShowScrubber = false,
                Value = 0
            };
            headerRoot.AddChild(seekBar);

            // Vertical packed chain that keeps the title and artist lines stacked and centered as
            // one block.
            var chainElement = new ChainElement
            {
                HeightMode = SizeMode.Wrap,
                Gravity = Gravity.Center,
                Orientation = Orientation.Vertical,
                ChainSpread = ChainSpread.Packed
            };
            headerRoot.AddChild(chainElement);

            // Starts hidden and has the same width and padding as the icon. Both are pinned to the
            // start edge, so they share one slot.
            headerLoader = new LoaderElement
            {
                Width = PaddingDimensions.BIG_BOX_SIDE_PADDING,
                HeightMode = SizeMode.Wrap,
                PaddingLeft = LOADER_SIDE_PADDING,
                PaddingRight = LOADER_SIDE_PADDING,
                Visibility = Visibility.Hidden
            };
            headerRoot.AddChild(headerLoader);

            icon = new LottieAnimationElement
            {
                Width = PaddingDimensions.BIG_BOX_SIDE_PADDING,
                HeightMode = SizeMode.Wrap,
                PaddingLeft = LOADER_SIDE_PADDING,
                PaddingRight = LOADER_SIDE_PADDING,
                RemoveOriginalImage = false,
                VerticalLayoutGravity = LayoutGravity.Top,
                HorizontalLayoutGravity = LayoutGravity.Left,
            };
            headerRoot.AddChild(icon);
            // Loops from creation. Later tuned states only change the icon's visibility; the
            // animation is never stopped.
            icon.LoadAnimation(Images.EqualizerAnimation + ".json");
            icon.StartAnimation(repeat: true);

            // Unlike the track lines, this starts with default visibility and opacity, so the
            // channel name shows before any fade runs.
            channelNameElement = new TextElement
            {
                WidthMode = SizeMode.Wrap,
                HeightMode = SizeMode.Exact,
                VerticalLayoutGravity = LayoutGravity.Top,
                TextAlignment = TextAlignment.Start,
                Lines = 1,
            };
            headerRoot.AddChild(channelNameElement);

            // Cached channel content and styling. UpdateChannelAttributedText compares against it
            // to skip needless text rebuilds.
            decoratedChannel = new DecoratedTitleInfo
            {
                NameAttributes = new TextAttributes
                {
                    Font = Fonts.BOLD.WithSize(FontDimensions.XLARGE_FONT_SIZE),
                    TextColor = Colors.White
                },
                NumberAttributes = new TextAttributes
                {
                    Font = Fonts.LIGHT.WithSize(FontDimensions.LARGE_FONT_SIZE),
                    TextColor = Colors.White
                },
                LikeStatusAttributes = new TextAttributes
                {
                    Font = Fonts.ICONS.WithSize(FontDimensions.XLARGE_FONT_SIZE),
                    TextColor = Colors.RedHeartColor
                }
            };

            // Starts hidden at opacity 0, so its first fade-in animates from fully transparent.
            trackTitleElement = new TextElement
            {
                HeightMode = SizeMode.Exact,
                WidthMode = SizeMode.Wrap,
                TextAlignment = TextAlignment.Start,
                Visibility = Visibility.Hidden,
                PaddingTop = 3,
                Opacity = 0f,
                Lines = 1,
            };
            headerRoot.AddChild(trackTitleElement);

            decoratedTrack = new DecoratedTitleInfo
            {
                NameAttributes = new TextAttributes
                {
                    Font = Fonts.BOLD.WithSize(FontDimensions.MEDIUM_FONT_SIZE),
                    TextColor = Color.WHITE
                },
                LikeStatusAttributes = new TextAttributes
                {
                    Font = Fonts.ICONS.WithSize(FontDimensions.MEDIUM_FONT_SIZE),
                    TextColor = Colors.RedHeartColor
                }
            };

            // Same hidden, transparent start as the title line. Its end edge follows the channel
            // name's end edge.
            trackArtistElement = new TextElement
            {
                HeightMode = SizeMode.Exact,
                WidthMode = SizeMode.Wrap,
                TextAlignment = TextAlignment.Start,
                Visibility = Visibility.Hidden,
                Opacity = 0f,
                Lines = 1
            };
            headerRoot.AddChild(trackArtistElement);

            decoratedArtist = new DecoratedTitleInfo
            {
                NameAttributes = new TextAttributes
                {
                    Font = Fonts.NORMAL.WithSize(FontDimensions.MEDIUM_FONT_SIZE),
                    TextColor = Colors.WhiteAlpha80
                },
                LikeStatusAttributes = new TextAttributes
                {
                    Font = Fonts.ICONS.WithSize(FontDimensions.MEDIUM_FONT_SIZE),
                    TextColor = Colors.RedHeartColor
                }
            };

            // The cast button exists only for the Stingray brand. A null castButton selects the
            // other constraint branch below and makes UpdateCastState do nothing.
            if (isStingrayApp)
            {
                castButton = new CastButton();
                // The lambda reads CastButtonAction at click time, so the property can be assigned
                // or replaced after CreateView.
                castButton.SetClickAction(() => CastButtonAction?.Invoke(), true);
                headerRoot.AddChild(castButton);
            }

            playerExpandCollapseButton = new ImageElement
            {
                Height = 23,
                Width = 23,
                Image = Stingray.UI.Widget.Image.FromResource(Images.ButtonMinimize),
                AccessibilityType = ImportantForAccessibility.No,
                AccessibilityLabel = Resources.Strings.AccessibilityPlayerCollapse
            };
            headerRoot.AddChild(playerExpandCollapseButton);

            // Clones the current children into a constraint set, edits it, then applies it all at
            // once in ApplyTo. Any constraint added after ApplyTo has no effect on this layout.
            var set = new SCConstraintSet();
            set.Clone(headerRoot);

            // FILL_PARENT lets the start and end connections below fix these widths.
            set.ConstrainWidth(channelNameElement, UIElement.CONSTRAINT_FILL_PARENT);
            set.ConstrainWidth(trackTitleElement, UIElement.CONSTRAINT_FILL_PARENT);
            set.ConstrainWidth(trackArtistElement, UIElement.CONSTRAINT_FILL_PARENT);
            set.ConstrainWidth(chainElement, UIElement.CONSTRAINT_FILL_PARENT);

            set.CenterVertically(playerExpandCollapseButton);

            // A null target connects to the parent container.
            set.Connect(headerLoader, ConstraintSide.Start, null, ConstraintSide.Start, 0);
            set.Connect(icon, ConstraintSide.Start, null, ConstraintSide.Start, 0);

            set.Connect(playerExpandCollapseButton, ConstraintSide.End, null, ConstraintSide.End, PaddingDimensions.SIDE_PADDING);

            // The channel name starts past the loader slot. Its end is tied to the cast button
            // when it exists, otherwise to the expand/collapse button.
            set.Connect(channelNameElement, ConstraintSide.Start, null, ConstraintSide.Start, LoaderWidth);
            if (castButton != null)
            {
                set.CenterVertically(castButton);
                set.Connect(castButton, ConstraintSide.End, playerExpandCollapseButton, ConstraintSide.Start, MarginDimensions.XSMALL_MARGIN);
                set.Connect(channelNameElement, ConstraintSide.End, castButton, ConstraintSide.Start, MarginDimensions.XSMALL_MARGIN);
            }
            else
            {
                set.Connect(channelNameElement, ConstraintSide.End, playerExpandCollapseButton, ConstraintSide.Start, MarginDimensions.XSMALL_MARGIN);
            }

            // Title, artist and chain share the channel name's horizontal span, so both text modes
            // fill the same column.
            set.Connect(trackTitleElement, ConstraintSide.Start, channelNameElement, ConstraintSide.Start, 0);
            set.Connect(trackArtistElement, ConstraintSide.Start, channelNameElement, ConstraintSide.Start, 0);
            set.Connect(chainElement, ConstraintSide.Start, channelNameElement, ConstraintSide.Start, 0);

            set.Connect(trackTitleElement, ConstraintSide.End, channelNameElement, ConstraintSide.End, 0);
            set.Connect(trackArtistElement, ConstraintSide.End, channelNameElement, ConstraintSide.End, 0);
            set.Connect(chainElement, ConstraintSide.End, channelNameElement, ConstraintSide.End, 0);

            // Stacks the title above the artist inside the chain.
            set.CreateChain(chainElement, new IUIElement[] {trackTitleElement, trackArtistElement});
            set.ApplyTo(headerRoot);

            // All six fades are built once here and reused by ShowHeaderTrackInfo, which only
            // picks which three to run.
            channelNameFadeInAnimation = CreateFadeAnim(Visibility.Visible, channelNameElement);
            trackTitleFadeInAnimation = CreateFadeAnim(Visibility.Visible, trackTitleElement);
            trackArtistFadeInAnimation = CreateFadeAnim(Visibility.Visible, trackArtistElement);
            channelNameFadeOutAnimation = CreateFadeAnim(Visibility.Hidden, channelNameElement);
            trackTitleFadeOutAnimation = CreateFadeAnim(Visibility.Hidden, trackTitleElement);
            trackArtistFadeOutAnimation = CreateFadeAnim(Visibility.Hidden, trackArtistElement);

            return headerRoot;
        }

        /// <summary>
        /// Stores the state, shows the loader only while tuning and only when showTrackInfo is set,
        /// and shows the equalizer only when tuned. It then re-evaluates the seek bar.
        /// </summary>
        public void OnTunedStateChanged(TunedState tunedState)
        {
            currentTunedState = tunedState;

            switch (tunedState)
            {
                case TunedState.None:
                case TunedState.NotTuned:
                case TunedState.Tuned:
                    // Gone removes the loader from layout, unlike the Hidden it starts with.
                    headerLoader.Visibility = Visibility.Gone;
                    break;
                case TunedState.Tuning:
                    headerLoader.Visibility = showTrackInfo ? Visibility.Visible : Visibility.Gone;
                    break;
            }

            // Hidden keeps the icon's slot, so the channel-name offset does not change.
            icon.Visibility = tunedState == TunedState.Tuned ? Visibility.Visible : Visibility.Hidden;

            AdjustSeekBarVisibility();
        }

        public void SetChannelCover(Uri imageCover)
        {
            // Not required for Android
            return;
        }

        /// <summary>
        /// Swaps in the minimize image and collapse label. With isMinimized false, the seek bar is
        /// hidden whatever the tuned state.
        /// </summary>
        public void SetMaximizedStatus()
        {
            playerExpandCollapseButton.Image = Stingray.UI.Widget.Image.FromResource(Images.ButtonMinimize);
            playerExpandCollapseButton.AccessibilityLabel = Resources.Strings.AccessibilityPlayerCollapse;
            isMinimized = false;

            AdjustSeekBarVisibility();
        }

        /// <summary>
        /// Swaps in the maximize image and expand label. The seek bar then shows only if the last
        /// tuned state was Tuned.
        /// </summary>
        public void SetMinimizedStatus()
        {
            playerExpandCollapseButton.Image = Stingray.UI.Widget.Image.FromResource(Images.ButtonMaximize);
            playerExpandCollapseButton.AccessibilityLabel = Resources.Strings.AccessibilityPlayerExpand;
            isMinimized = true;

            AdjustSeekBarVisibility();
        }

        public void SetMinimizeMaximizeButtonClickAction(Action minimizeMaximizeButtonPressed)
        {
            // Not required for Android
            return;
        }

        public void SetTrackCover(Uri newTrackCover)
        {
            // Not required for Android
            return;
        }

        /// <summary>
        /// Uses TimeSpan.MaxValue as a marker. Both values at MaxValue give a full bar (10 of 10).
        /// One at MaxValue gives an empty bar (0 of 10). Otherwise both are rounded up to whole
        /// seconds: a duration of 95.2 s and a position of 30.1 s give Max 96 and Value 31.
        /// </summary>
        public void SetTrackTime(TimeSpan newTrackCurrentTime, TimeSpan newTrackDuration)
        {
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
                seekBar.Max = (int) Math.Ceiling(newTrackDuration.TotalSeconds);
                seekBar.Value = (int) Math.Ceiling(newTrackCurrentTime.TotalSeconds);
            }
        }

        /// <summary>
        /// When isChannelInfo is true, sets showTrackInfo and fades the channel name in. When
        /// false, clears the flag and fades the track lines in.
        /// </summary>
        public void ShowChannelOrTrackInfo(bool isChannelInfo)
        {
            if (isChannelInfo)
            {
                showTrackInfo = true;
                ShowHeaderTrackInfo(false);
            }
            else
            {
                showTrackInfo = false;
                ShowHeaderTrackInfo(true);
            }
        }

        public void UpdateCastState(CastState castState)
        {
            // Does nothing when the cast button was not created.
            castButton?.UpdateCastButtonState(castState);
        }

        /// <summary>
        /// A null channel is ignored. A RadioChannel shows a fixed string instead of its name. The
        /// text is rebuilt only when name, number or like status differs from the cache.
        /// </summary>
        public void UpdateChannelAttributedText(Channel channel)
        {
            if (channel == null)
            {
                return;
            }

            string channelName = channel.Name;
            if (channel is RadioChannel)
            {
                channelName = Resources.Strings.StingrayRadio;
            }

            if (decoratedChannel.Name != channelName ||
                decoratedChannel.Number != channel.Number ||
                decoratedChannel.LikeStatus != channel.LikeStatus)
            {
                // A null or empty name is stored as a single space.
                decoratedChannel.Name = String.IsNullOrEmpty(channelName) ? " " : channelName;
                decoratedChannel.Number = channel.Number;
                decoratedChannel.LikeStatus = channel.LikeStatus;

                AttributedText newChannelAttributedText = channelNameElement.MakeAttributedText(decoratedChannel);

                channelNameElement.AttributedText = newChannelAttributedText;
            }
        }

        /// <summary>
        /// Acts only when the track's title equals the title already shown, so a like update for
        /// another track is dropped. Title and artist lines are rebuilt separately, each only if
        /// its own like status changed.
        /// </summary>
        public void UpdateCurrentLikeStatus(ITrack currentTrack)
        {
            if (decoratedTrack.Name != currentTrack.Title)
            {
                return;
            }

            if (decoratedTrack.LikeStatus != currentTrack.LikeStatus)
            {
                decoratedTrack.LikeStatus = currentTrack.LikeStatus;
                if (trackTitleElement != null)
                {
                    trackTitleElement.AttributedText = trackTitleElement.MakeAttributedText(decoratedTrack);
                }
            }

            if (decoratedArtist.LikeStatus != currentTrack.ArtistDisplayLikeStatus)
            {
                decoratedArtist.LikeStatus = currentTrack.ArtistDisplayLikeStatus;
                if (trackArtistElement != null)
                {
                    trackArtistElement.AttributedText = trackArtistElement.MakeAttributedText(decoratedArtist);
                }
            }
        }

        /// <summary>
        /// Accepts a null track. The title and artist then become a single space and both like
        /// statuses become NotRated. The title and artist lines are checked and rebuilt
        /// independently.
        /// </summary>
        public void UpdateTrackAttributedText(ITrack track)
        {
            if (decoratedTrack.Name != track?.Title || decoratedTrack.LikeStatus != track?.LikeStatus)
            {
                decoratedTrack.Name = String.IsNullOrEmpty(track?.Title) ? " " : track.Title;
                decoratedTrack.LikeStatus = track?.LikeStatus ?? LikeStatus.NotRated;

                if (trackTitleElement != null)
                {
                    trackTitleElement.AttributedText = trackTitleElement.MakeAttributedText(decoratedTrack);
                }
            }

            if (decoratedArtist.Name != track?.ArtistDisplayWithNames || decoratedArtist.LikeStatus != track?.ArtistDisplayLikeStatus)
            {
                decoratedArtist.Name = String.IsNullOrEmpty(track?.ArtistDisplayWithNames) ? " " : track.ArtistDisplayWithNames;
                decoratedArtist.LikeStatus = track?.ArtistDisplayLikeStatus ?? LikeStatus.NotRated;

                if (trackArtistElement != null)
                {
                    trackArtistElement.AttributedText = trackArtistElement.MakeAttributedText(decoratedArtist);
                }
            }
        }

        /// <summary>
        /// Standard dispose pattern; there is no finalizer work, so finalization is suppressed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases only the three text elements and the animations. The fields are set to null so
        /// the fade end callbacks can tell the view is gone.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                channelNameElement?.Dispose();
                trackTitleElement?.Dispose();
                trackArtistElement?.Dispose();

                channelNameElement = null;
                trackTitleElement = null;
                trackArtistElement = null;

                // Cancels before disposing, so a running cross-fade stops before its set is
                // released.
                animationSet?.Cancel();
                animationSet?.Dispose();
                animationSet = null;

                channelNameFadeInAnimation?.Dispose();
                trackTitleFadeInAnimation?.Dispose();
                trackArtistFadeInAnimation?.Dispose();
                channelNameFadeOutAnimation?.Dispose();
                trackTitleFadeOutAnimation?.Dispose();
                trackArtistFadeOutAnimation?.Dispose();

                channelNameFadeInAnimation = null;
                trackTitleFadeInAnimation = null;
                trackArtistFadeInAnimation = null;
                channelNameFadeOutAnimation = null;
                trackTitleFadeOutAnimation = null;
                trackArtistFadeOutAnimation = null;
            }
        }

        /// <summary>
        /// The seek bar shows only when the view is both tuned and minimized; every other
        /// combination hides it.
        /// </summary>
        private void AdjustSeekBarVisibility()
        {
            bool shouldShowSeekbar = currentTunedState == TunedState.Tuned && isMinimized;

            if(shouldShowSeekbar)
                seekBar.Visibility = Visibility.Visible;
            else
                seekBar.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Builds a fade to opacity 1 (ease-out) or 0 (ease-in) on one element. The start callback
        /// makes the element visible, so a fade-in from Hidden can be seen. The end callback fixes
        /// the final opacity and visibility.
        /// </summary>
        private AlphaAnimation CreateFadeAnim(Visibility visibility, IUIElement target)
        {
            var alphaAnimation = new AlphaAnimation(target)
            {
                ToAlpha = visibility == Visibility.Visible ? 1f : 0f
            };
            alphaAnimation.Duration = FADE_DURATION;
            alphaAnimation.Interpolator = visibility == Visibility.Visible ? AnimationEasing.EaseOut : AnimationEasing.EaseIn;
            alphaAnimation.OnAnimationStartAction = () =>
            {
                target.Visibility = Visibility.Visible;
            };
            alphaAnimation.OnAnimationEndAction = wasCancelled =>
            {
                // After Dispose this field is null, so fades that end afterwards leave their
                // targets untouched.
                if (channelNameElement != null)
                {
                    target.Opacity = visibility == Visibility.Visible ? 1f : 0f;
                    // A fade-out ends as Hidden, so the element keeps its layout space while
                    // invisible.
                    target.Visibility = visibility;
                }
            };
            return alphaAnimation;
        }

        /// <summary>
        /// Cancels any running cross-fade, then fades the channel name out and the track lines in
        /// when visible is true, or the reverse when false.
        /// </summary>
        private void ShowHeaderTrackInfo(bool visible)
        {
            animationSet?.Cancel();

            animationSet = new AnimationSet();

            // Loader animation is being displayed. Show channel name
            if (headerLoader.Visibility == Visibility.Visible)
            {
                visible = false;
            }

            animationSet.Add(visible ? channelNameFadeOutAnimation : channelNameFadeInAnimation);
            animationSet.Add(visible ? trackTitleFadeInAnimation : trackTitleFadeOutAnimation);
            animationSet.Add(visible ? trackArtistFadeInAnimation : trackArtistFadeOutAnimation);

            // The three fades start together as one set, so the next call can cancel them as one
            // unit.
            animationSet.Start();
        }
    }
}
