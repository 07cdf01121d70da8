/*
 * Builds and drives a slide-up channel tuner overlay for a player. The overlay has a header with
 * the current channel name and a close button, a numbered tuner strip with a sliding selector, a
 * three-slot carousel of channel info views, and an optional info header with an expandable
 * dropdown. CreateView must run first, since it creates every element, gesture recognizer and
 * animation that the other members use. SetAvailableChannels then fills the strip, and the
 * selection moves only when TunerIndex is set, which starts the animated carousel rotation. Taps,
 * pans and flings only raise OnChangeTunerIndexIntent; Show and Hide slide the panel in and out,
 * and Dispose detaches and releases everything.
 */
using System;
using System.Collections.Generic;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Extension;
using Galaxie.Core.Page.Text;
using Stingray.UI.Animation;
using Stingray.UI.Animation.Implementation;
using Stingray.UI.Device;
using Stingray.UI.Graphic;
using Stingray.UI.Gesture;
using Stingray.UI.Core.API.Service;
using Stingray.UI.Rotation;
using Stingray.UI.Threading;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style.Interface;
using Stingray.UI.Property.Interface;
using Galaxie.Core.Resources;
using Communication.Segment.SegmentLogs;

namespace Galaxie.Core.Page.View.Player {
    public class SmartTunerView : ISmartTunerView {
        /// <summary>
        /// Sizes that differ between tablet and phone, fixed once when the type is initialised. The
        /// header, tuner and channel info heights plus OPTIONS_HEADER_HEIGHT stack into the full
        /// panel height: 60+90+120+40 = 310 on a tablet and 50+60+90+40 = 240 on a phone.
        /// </summary>
        private static readonly int CHANNEL_INFO_HEIGHT = DeviceUtils.IsTablet ? 120 : 90;
        private static readonly int CHANNEL_NAME_FONT_SIZE = DeviceUtils.IsTablet ? 20 : 14;
        private static readonly int CHANNEL_NUMBER_FONT_SIZE = DeviceUtils.IsTablet ? 32 : 24;
        private static readonly int HEADER_HEIGHT = DeviceUtils.IsTablet ? 60 : 50;
        private static readonly int RELATED_CHANNELS_FONT_SIZE = DeviceUtils.IsTablet ? 18 : 12;
        private static readonly int TUNER_HEIGHT = DeviceUtils.IsTablet ? 90 : 60;

        /// <summary>
        /// Default length of every slide, fade and height animation here; channel changes started
        /// by a fling replace it with a computed duration.
        /// </summary>
        private const int ANIMATION_DURATION = 300;
        private const int CLOSE_BUTTON_PADDING = 13;
        private const int CLOSE_BUTTON_SIZE = 14;
        private const int OPTION_BUTTON_FONT_SIZE = 16;
        private const int OPTION_BUTTON_WIDTH = 160;
        private const int OPTIONS_HEADER_FONT_SIZE = 16;
        private const int OPTIONS_HEADER_HEIGHT = 40;
        private const int OPTIONS_HEADER_ICON_SIZE = 16;
        private const int OPTIONS_INFO_FONT_SIZE = 14;
        private const int OPTIONS_MARGIN = 12;
        private const int TUNER_SELECTOR_NEEDLE_WIDTH = 2;
        /// <summary>
        /// Selector strip and needle container are both this wide, with a 2-wide needle centred
        /// inside, so one X value positions both.
        /// </summary>
        private const int TUNER_SELECTOR_WIDTH = 16;

        /// <summary>
        /// Holds the X animations of the selector, the needle and the three channel info views,
        /// started as one unit for every channel change; its end action is replaced on each change.
        /// </summary>
        private readonly IAnimationSet channelChangeAnimationSet = new AnimationSet();

        /// <summary>
        /// Three carousel slots: index 0 is the view left of the screen (previous channel), 1 the
        /// visible one, 2 the view right of the screen (next). Each entry pairs a view with the
        /// animation that moves it, and after a change the entries are rotated instead of the views
        /// being rebuilt.
        /// </summary>
        private readonly ChannelInfoViewData[] channelInfoViewPositionMap = new ChannelInfoViewData[3];

        private readonly IRotationService rotationService;
        /// <summary>
        /// Shorter screen side captured at construction; the tuner strip width is derived from it,
        /// so the strip width does not follow orientation changes.
        /// </summary>
        private readonly int screenSmallestWidth;

        private IList<Channel> availableChannels;
        /// <summary>
        /// Duration computed by the last fling, used instead of ANIMATION_DURATION while
        /// channelInfoViewBeingFlinged is set.
        /// </summary>
        private int channelInfoFlingDuration;
        private IGestureRecognizer channelInfoGestureRecognizer;
        /// <summary>
        /// Set by a fling and cleared when the next channel change animation ends, canceled or not;
        /// while set, pan-end and tap-up handling is skipped so the fling's request is the only
        /// one.
        /// </summary>
        private bool channelInfoViewBeingFlinged;
        private DecoratedTitleInfo decoratedHeaderChannelName;
        private IUIElement dismissElement;
        /// <summary>
        /// Set only by Dispose; the hide animation's end action checks it before touching the
        /// containers.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// Zero-duration translation that shifts the whole panel by the options header height when
        /// that header is switched on or off.
        /// </summary>
        private ITranslateAnimation enableTunerOptionsAnimation;
        private ITextElement headerChannelNameElement;
        private IAnimationSet hideAnimation;
        private IUIElementContainer rootContainer;
        private IAnimationSet showAnimation;
        private ConstraintContainer smartTunerContainer;
        private IShapeElement topArrow;
        private IUIElementContainer tunerChannelInfoContainer;
        /// <summary>
        /// Index of the tuner label hit on touch down, or -1 when none was hit; checked again on
        /// touch up.
        /// </summary>
        private int tunerChannelIndexPressed = -1;
        /// <summary>
        /// Holds the channel labels followed by the chain element; emptied and rebuilt by each
        /// SetAvailableChannels call.
        /// </summary>
        private ConstraintContainer tunerChannelsContainer;
        private IUIElementContainer tunerContainer;
        private IGestureRecognizer tunerGestureRecognizer;
        /// <summary>
        /// Element the tuner recognizer is attached to; touch points from that recognizer are
        /// converted out of this element's coordinates.
        /// </summary>
        private IUIElement tunerGestureRecognizerView;
        /// <summary>
        /// Current selection, -1 until a valid index is set; kept within the channel list by the
        /// TunerIndex setter and by SetAvailableChannels.
        /// </summary>
        private int tunerIndex = -1;
        private IAnimationSet tunerOptionsAnimation;
        private IUIElement tunerOptionsDropdownElement;
        /// <summary>
        /// Whether the options dropdown is expanded; toggled by taps on the options header and
        /// cleared by HideTunerOptionsDropDown.
        /// </summary>
        private bool tunerOptionsDropDownVisible;
        private IUIElement tunerOptionsElement;
        /// <summary>
        /// Starts true, matching the options header height that CreateView reserves in the panel.
        /// </summary>
        private bool tunerOptionsAvailable = true;
        private IUIElement tunerSelector;
        private IPropertyAnimation<float> tunerSelectorAnimation;
        private IPropertyAnimation<float> tunerSelectorNeedleAnimation;
        private IUIElementContainer tunerSelectorNeedleContainer;

        /// <summary>
        /// Only stores the rotation service and the shorter screen side; no UI exists until
        /// CreateView runs.
        /// </summary>
        public SmartTunerView(IRotationService rotationService) {
            this.rotationService = rotationService ?? throw new ArgumentNullException(nameof(rotationService));
            DeviceConfig deviceConfig = rotationService.DeviceConfig;
            screenSmallestWidth = Math.Min(deviceConfig.ScreenWidth, deviceConfig.ScreenHeight);
        }

        /// <summary>
        /// Supplies SmartTunerBottomPosition, the Y of the panel's bottom edge; Show, the options
        /// toggle and HideTunerOptionsDropDown read it, so it must be set before any of them run.
        /// </summary>
        public IPlayerViewSmartTuner PlayerViewSmartTuner { get; set; }

        public int TunerIndex {
            get => tunerIndex;
            set {
                // Values outside 0..Count-1 are ignored, and so is every value while no channel
                // list is set, because the count is then taken as 0.
                if (value < 0 || (value >= (availableChannels?.Count ?? 0))) {
                    return;
                }
                int oldTunerIndex = tunerIndex;
                tunerIndex = value;
                // The field is updated before animating, so AnimateChannelChangeFromTo sees from
                // == to only when the same index is set again, which snaps the carousel back. When
                // nothing was selected before (-1), the selector and info views jump to the new
                // index instead.
                if (oldTunerIndex >= 0 && oldTunerIndex < availableChannels.Count) {
                    AnimateChannelChangeFromTo(oldTunerIndex, tunerIndex);
                } else {
                    SetTunerNeedleTo(tunerIndex);
                    SetChannelInfoTo(tunerIndex);
                }
            }
        }

        public bool TunerOptionsAvailable {
            get => tunerOptionsAvailable;
            set {
                if (value == tunerOptionsAvailable) {
                    return;
                }
                // Runs before the flag changes because it does nothing once tunerOptionsAvailable
                // is false, which would leave an open dropdown's state behind when options are
                // disabled.
                HideTunerOptionsDropDown();

                tunerOptionsAvailable = value;
                int tunerOptionsHeight;
                // Showing the header restores its height of 40 and shifts the whole panel up by
                // 40; hiding sets the height to 0 and shifts it down by 40. The shift starts only
                // after the new height constraint is applied.
                if (tunerOptionsAvailable) {
                    tunerOptionsElement.Visibility = Visibility.VISIBLE;
                    tunerOptionsHeight = OPTIONS_HEADER_HEIGHT;
                    enableTunerOptionsAnimation.TranslateBy(0, -OPTIONS_HEADER_HEIGHT);
                } else {
                    tunerOptionsElement.Visibility = Visibility.INVISIBLE;
                    tunerOptionsHeight = 0;
                    enableTunerOptionsAnimation.TranslateBy(0, OPTIONS_HEADER_HEIGHT);
                }
                // Cloned from the container's current constraints so that only the options header
                // height changes.
                SCConstraintSet tunerOverlayContainerConstraintSet = new SCConstraintSet();
                tunerOverlayContainerConstraintSet.Clone(smartTunerContainer);
                tunerOverlayContainerConstraintSet.ConstrainHeight(tunerOptionsElement, tunerOptionsHeight);
                tunerOverlayContainerConstraintSet.ApplyTo(smartTunerContainer);

                enableTunerOptionsAnimation.Start();
            }
        }

        /// <summary>
        /// Builds the element tree: a transparent, clipped root that starts GONE with zero height,
        /// holding a tap-to-close area on top and the panel below it. Must run before any other
        /// member, because every field they use is created here.
        /// </summary>
        public IUIElement CreateView() {
            rootContainer = new UIElementAbsoluteContainer {
                BackgroundColor = Color.TRANSPARENT,
                WidthMode = SizeMode.SPECIFIED_BY_CONSTRAINTS,
                Height = 0,
                ClipsToBounds = true,
                Visibility = Visibility.GONE
            };
            // Empty area above the panel; Show sizes it to fill the space down to the panel, and
            // tapping it requests closing.
            dismissElement = new UIElement {
                Height = 0,
                WidthMode = SizeMode.SPECIFIED_BY_CONSTRAINTS,
                BackgroundColor = Color.TRANSPARENT,
                Padding = 5
            };
            dismissElement.SetClickAction(() => OnCloseSmartTunerIntent.Invoke());
            rootContainer.AddChild(dismissElement);
            // Panel starting GONE; its initial height includes the options header, and Show
            // recomputes it each time.
            smartTunerContainer = new ConstraintContainer {
                WidthMode = SizeMode.SPECIFIED_BY_CONSTRAINTS,
                Height = OPTIONS_HEADER_HEIGHT + CHANNEL_INFO_HEIGHT + HEADER_HEIGHT + TUNER_HEIGHT,
                Visibility = Visibility.GONE,
                ClipsToBounds = false
            };
            rootContainer.AddChild(smartTunerContainer);
            IUIElement header = CreateHeader();
            smartTunerContainer.AddChild(header);
            // Cleared before CreateTuner and CreateChannelInfo add their five X animations, so
            // calling CreateView again does not keep the previous elements' animations in the set.
            channelChangeAnimationSet.Clear();
            IUIElement tuner = CreateTuner();
            // The tuner strip has its own recognizer: its touches drive tap selection and carousel
            // panning, and its flings change channel exactly as flings on the info area do.
            tunerGestureRecognizer = ServiceLocator.GetService<IGestureRecognizer>();
            tunerGestureRecognizerView = tuner;
            tunerGestureRecognizer.SetView(tunerGestureRecognizerView);
            tunerGestureRecognizer.OnTouch += OnTunerTouch;
            tunerGestureRecognizer.OnFling += OnChannelInfoViewFling;

            smartTunerContainer.AddChild(tuner);
            IUIElement channelInfo = CreateChannelInfo();
            // A second recognizer on the channel info area handles only panning and flinging of
            // the carousel.
            channelInfoGestureRecognizer = ServiceLocator.GetService<IGestureRecognizer>();
            channelInfoGestureRecognizer.SetView(channelInfo);
            channelInfoGestureRecognizer.OnTouch += OnChannelInfoTouch;
            channelInfoGestureRecognizer.OnFling += OnChannelInfoViewFling;
            smartTunerContainer.AddChild(channelInfo);
            tunerOptionsElement = CreateTunerOptions();
            smartTunerContainer.AddChild(tunerOptionsElement);
            tunerOptionsDropdownElement = CreateTunerOptionsDropdown();
            smartTunerContainer.AddChild(tunerOptionsDropdownElement);
            // Needs both options elements created above, since it animates the dropdown and wires
            // the options header's click.
            AddTunerOptionsAnimations();

            // Stacks header, tuner, channel info, options header and dropdown from top to bottom,
            // with the dropdown's bottom pinned to the panel's bottom so it takes whatever height
            // is left.
            SCConstraintSet smartTunerConstraintSet = new SCConstraintSet();
            smartTunerConstraintSet.Clone(smartTunerContainer);
            smartTunerConstraintSet.ConstrainHeight(tunerOptionsDropdownElement);
            smartTunerConstraintSet.ConstrainHeight(tunerOptionsElement, OPTIONS_HEADER_HEIGHT);
            smartTunerConstraintSet.Connect(header, ConstraintSide.TOP, null, ConstraintSide.TOP);
            smartTunerConstraintSet.Connect(tuner, ConstraintSide.TOP, header, ConstraintSide.BOTTOM);
            smartTunerConstraintSet.Connect(channelInfo, ConstraintSide.TOP, tuner, ConstraintSide.BOTTOM);
            smartTunerConstraintSet.Connect(tunerOptionsElement, ConstraintSide.TOP, channelInfo, ConstraintSide.BOTTOM);
            smartTunerConstraintSet.Connect(tunerOptionsDropdownElement, ConstraintSide.TOP, tunerOptionsElement, ConstraintSide.BOTTOM);
            smartTunerConstraintSet.Connect(tunerOptionsDropdownElement, ConstraintSide.BOTTOM, null, ConstraintSide.BOTTOM);

            smartTunerConstraintSet.ApplyTo(smartTunerContainer);

            // Created after layout because all of them act on smartTunerContainer and
            // rootContainer.
            showAnimation = CreateShowAnimation();
            hideAnimation = CreateHideAnimation();
            enableTunerOptionsAnimation = new TranslateAnimation(smartTunerContainer) { Duration = 0 };

            // Subscribed last; Dispose removes this handler.
            rotationService.OnRotation += OnDeviceRotation;
            return rootContainer;
        }

        public void Dispose() {
            Dispose(true);
            // Dispose(true) has already released everything, so finalization is not needed.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Does nothing unless the root is visible; the hide animation's end action sets both
        /// containers GONE, which is the state Show requires before it runs again.
        /// </summary>
        public void Hide() {
            if (rootContainer.Visibility != Visibility.VISIBLE)
                return;

            hideAnimation.Cancel();
            hideAnimation.Start();
        }

        /// <summary>
        /// Rebuilds the tuner strip for a new channel list; the list must be non-null since its
        /// Count is read at once. The selection field is clamped directly, without the setter's
        /// animation: with 3 channels an index of 5 becomes 2, and an empty list gives -1.
        /// </summary>
        public void SetAvailableChannels(IList<Channel> channels) {
            availableChannels = channels;
            tunerChannelsContainer.RemoveAllChild();
            tunerIndex = Math.Min(availableChannels.Count - 1, tunerIndex);
            
            // With one channel or none the strip is hidden and the header cleared; with two or
            // more it is rebuilt. Example: a shorter screen side of 360 and 3 channels give a
            // strip 360*3/4 = 270 wide and slots 90 wide.
            if (availableChannels.Count > 1) {
                int tunerWidth = GetTunerWidth();
                int tunerPartWidth = tunerWidth / availableChannels.Count;

                tunerContainer.Width = tunerWidth;

                List<IUIElement> channelTunerViews = new List<IUIElement>();

                for (int channelIndex = 0; channelIndex < availableChannels.Count; ++channelIndex) {
                    // Labels show 1-based positions and are added first, so child i of
                    // tunerChannelsContainer is channel i; OnTunerViewTouchDown relies on that
                    // order.
                    TextElement channelTunerView = new TextElement {
                        HeightMode = SizeMode.SPECIFIED_BY_CONSTRAINTS,
                        Width = tunerPartWidth,
                        Font = Fonts.NORMAL.WithSize(CHANNEL_NUMBER_FONT_SIZE),
                        Text = (channelIndex + 1).ToString(),
                        TextColor = Colors.White,
                        TextAlignment = TextAlignment.CENTER
                    };
                    tunerChannelsContainer.AddChild(channelTunerView);
                    channelTunerViews.Add(channelTunerView);
                }
                // A packed, centred horizontal chain lays the fixed-width labels side by side; it
                // is added after the labels so it never takes a channel's child index.
                ChainElement tunerChain = new ChainElement {
                    HeightMode = SizeMode.SPECIFIED_BY_CONSTRAINTS,
                    Gravity = Gravity.CENTER,
                    Orientation = Orientation.HORIZONTAL,
                    ChainSpread = ChainSpread.PACKED
                };
                tunerChannelsContainer.AddChild(tunerChain);
                SCConstraintSet tunerChannelsConstraint = new SCConstraintSet();
                tunerChannelsConstraint.Clone(tunerChannelsContainer);
                tunerChannelsConstraint.CreateChain(tunerChain, channelTunerViews.ToArray(), null);
                tunerChannelsConstraint.ApplyTo(tunerChannelsContainer);

                // The header shows the first channel in the list, not the selected one.
                UpdateHeaderChannelName(availableChannels[0]);

                // Centres the top arrow over the first slot: with 90-wide slots, 45 - 8 = 37, the
                // same X that ComputeTunerPositionX gives for index 0.
                topArrow.X = tunerPartWidth / 2f - TUNER_SELECTOR_WIDTH / 2f;
                SetTunerNeedleTo(tunerIndex);

                tunerContainer.Visibility = Visibility.VISIBLE;
            } else {
                UpdateHeaderChannelName(null);
                tunerContainer.Visibility = Visibility.GONE;
            }
            // Runs for every list size, so the carousel shows the clamped selection, or nulls when
            // nothing is selected, even while the strip is hidden.
            UpdateChannelInfoDisplay(TunerIndex);
        }

        public void Show() {
            // Does nothing unless the root is GONE, so a Show while the hide animation is still
            // running is dropped.
            if (rootContainer.Visibility != Visibility.GONE)
                return;

            // Collapses any open dropdown instantly so the heights set below start from the closed
            // state.
            HideTunerOptionsDropDown();

            // The root spans down to the panel's bottom edge and the close area takes what the
            // full panel does not. Example on a tablet with the bottom at 800: root 800, close
            // area 800 - 310 = 490, panel 310, or 270 without the options header.
            int actualRotationHeight = (int)Math.Round(PlayerViewSmartTuner.SmartTunerBottomPosition);
            rootContainer.Height = actualRotationHeight;
            dismissElement.Height = actualRotationHeight - (HEADER_HEIGHT + TUNER_HEIGHT + CHANNEL_INFO_HEIGHT + OPTIONS_HEADER_HEIGHT);
            smartTunerContainer.Height = (tunerOptionsAvailable ? OPTIONS_HEADER_HEIGHT : 0) + CHANNEL_INFO_HEIGHT + HEADER_HEIGHT + TUNER_HEIGHT;

            // The root becomes visible now; the panel itself turns visible only when the sliding
            // step of the show animation starts.
            rootContainer.Visibility = Visibility.VISIBLE;

            // Canceling first stops a running instance before the animation starts again from its
            // beginning.
            showAnimation.Cancel();
            showAnimation.Start();
        }

        #region Implementation

        /// <summary>
        /// Raised with the current index, the requested index and the gesture source; the view
        /// never changes the selection itself. Each event starts with a no-op handler so Invoke
        /// never meets null, and Dispose resets four of them to no-ops.
        /// </summary>
        public event Action<int, int, SmartTunerOverlayChannelChangeFrom> OnChangeTunerIndexIntent = (a, b, c) => { };

        public event Action OnCloseSmartTunerIntent = () => { };

        public event Action OnDisableTunerDisplayIntent = () => { };

        public event Action OnDisableTunerDisplayOptionsIntent = () => { };

        /// <summary>
        /// Raised with the new dropdown state each time the options header is tapped.
        /// </summary>
        public event Action<bool> OnInfoToggle = (x) => { };

        /// <summary>
        /// Only the disposing path does work: it marks the view disposed, detaches from rotation,
        /// disposes both recognizers and all animations, and replaces the intent handlers so their
        /// subscribers are no longer referenced.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if (disposing) {
                disposed = true;

                rotationService.OnRotation -= OnDeviceRotation;

                tunerGestureRecognizer?.Dispose();
                channelInfoGestureRecognizer?.Dispose();
                channelChangeAnimationSet?.Dispose();
                tunerOptionsAnimation?.Dispose();
                showAnimation?.Dispose();
                hideAnimation?.Dispose();
                enableTunerOptionsAnimation?.Dispose();

                OnChangeTunerIndexIntent = (a, b, c) => { };
                OnCloseSmartTunerIntent = () => { };
                OnDisableTunerDisplayIntent = () => { };
                OnDisableTunerDisplayOptionsIntent = () => { };
            }
        }

        /// <summary>
        /// Builds the dropdown toggle: root height, panel height and dropdown opacity animate
        /// together, and each tap on the options header reverses the current state.
        /// </summary>
        private void AddTunerOptionsAnimations() {
            IntPropertyAnimation viewHeightAnimation = new IntPropertyAnimation(rootContainer) { Duration = ANIMATION_DURATION, Interpolator = AnimationEasing.EASE_IN_OUT,
                PropertyGetter = () => rootContainer.Height,
                PropertySetter = newValue => rootContainer.Height = newValue
            };
            IntPropertyAnimation tunerHeightAnimation = new IntPropertyAnimation(smartTunerContainer) { Duration = ANIMATION_DURATION, Interpolator = AnimationEasing.EASE_IN_OUT,
                PropertyGetter = () => smartTunerContainer.Height,
                PropertySetter = newValue => smartTunerContainer.Height = newValue
            };
            AlphaAnimation alphaAnimation = new AlphaAnimation(tunerOptionsDropdownElement) { Duration = ANIMATION_DURATION, Interpolator = AnimationEasing.EASE_IN_OUT };
            tunerOptionsAnimation = new AnimationSet {
                tunerHeightAnimation, viewHeightAnimation, alphaAnimation
            };

            // Targets are computed at tap time from the parent's current frame. Opening grows the
            // root to the parent's full height, grows the panel by the distance from the panel's
            // bottom edge to the parent's bottom, and fades the dropdown in. Example: a parent
            // bottom of 1000 and a panel bottom of 800 give 200, so a phone panel grows from 240
            // to 440. Closing returns both heights and fades out.
            tunerOptionsElement.SetClickAction(() => {
                tunerOptionsAnimation.Cancel();

                alphaAnimation.ToAlpha = tunerOptionsDropDownVisible ? 0 : 1;

                int rotationTitleBarHeight = (int)Math.Round(rootContainer.Parent.Frame.Bottom - PlayerViewSmartTuner.SmartTunerBottomPosition);
                int parentViewHeight = (int)Math.Round(PlayerViewSmartTuner.SmartTunerBottomPosition);
                int rotationHeight = (int)Math.Round(rootContainer.Parent.Frame.Height);
                viewHeightAnimation.ToValue = tunerOptionsDropDownVisible ? parentViewHeight : rotationHeight;
                tunerHeightAnimation.ToValue = CHANNEL_INFO_HEIGHT + HEADER_HEIGHT + TUNER_HEIGHT + OPTIONS_HEADER_HEIGHT + (tunerOptionsDropDownVisible ? 0 : rotationTitleBarHeight);

                // The state flips before the event and the animation, so OnInfoToggle receives the
                // state being animated to.
                tunerOptionsDropDownVisible = !tunerOptionsDropDownVisible;
                OnInfoToggle.Invoke(tunerOptionsDropDownVisible);

                tunerOptionsAnimation.Start();
            });
        }

        /// <summary>
        /// Animates the selector, needle and carousel from one index to another; any running change
        /// is canceled first, and gestures on both recognizers stay disabled until the animation
        /// ends or is canceled.
        /// </summary>
        private void AnimateChannelChangeFromTo(int fromIndex, int toIndex) {
            channelChangeAnimationSet.Cancel();

            tunerGestureRecognizer.Enabled = false;
            channelInfoGestureRecognizer.Enabled = false;

            float newTunerSelectorPosition = ComputeTunerPositionX(toIndex);
            tunerSelectorAnimation.ToValue = newTunerSelectorPosition;
            tunerSelectorNeedleAnimation.ToValue = newTunerSelectorPosition;

            // Offsets use the current screen width because each info view is one screen wide.
            int screenWidth = rotationService.DeviceConfig.ScreenWidth;

            int animationDuration = ANIMATION_DURATION;
            // A change started by a fling uses the duration computed from that fling for all five
            // animations.
            if (channelInfoViewBeingFlinged) {
                animationDuration = channelInfoFlingDuration;
            }

            tunerSelectorAnimation.Duration = animationDuration;
            tunerSelectorNeedleAnimation.Duration = animationDuration;
            PreviousChannelInfoViewAnimation.Duration = animationDuration;
            CenterChannelInfoViewAnimation.Duration = animationDuration;
            NextChannelInfoViewAnimation.Duration = animationDuration;

            Action channelInfoViewSwitchAction;

            // Same index: snap all three views back to -W, 0 and +W without rotating the slots, as
            // after a short pan.
            if (fromIndex == toIndex && fromIndex == TunerIndex) {
                CenterChannelInfoViewAnimation.ToValue = 0;
                PreviousChannelInfoViewAnimation.ToValue = -screenWidth;
                NextChannelInfoViewAnimation.ToValue = screenWidth;
                channelInfoViewSwitchAction = () => {
                    int screenWidthNow = rotationService.DeviceConfig.ScreenWidth;
                    PreviousChannelInfoView.X = -screenWidthNow;
                    CenterChannelInfoView.X = 0;
                    NextChannelInfoView.X = screenWidthNow;
                };
            } else if (GetPreviousChannelIndex(fromIndex) != toIndex && (GetNextChannelIndex(fromIndex) == toIndex || fromIndex < toIndex)) {
                // The incoming view gets the target channel before sliding, so a jump over several
                // slots shows the right channel during the animation.
                NextChannelInfoView.Channel = availableChannels[toIndex];
                PreviousChannelInfoViewAnimation.ToValue = -2 * screenWidth;
                CenterChannelInfoViewAnimation.ToValue = -screenWidth;
                NextChannelInfoViewAnimation.ToValue = 0;
                // After the slide the slots rotate left: the old previous view, now two widths off
                // screen, becomes the next slot and is parked at +W. Each view keeps its own
                // animation, since an animation always moves the same element.
                channelInfoViewSwitchAction = () => {
                    SmartTunerChannelView leftView = PreviousChannelInfoView;
                    IPropertyAnimation<float> leftAnimation = PreviousChannelInfoViewAnimation;
                    PreviousChannelInfoView = CenterChannelInfoView;
                    PreviousChannelInfoViewAnimation = CenterChannelInfoViewAnimation;
                    CenterChannelInfoView = NextChannelInfoView;
                    CenterChannelInfoViewAnimation = NextChannelInfoViewAnimation;
                    NextChannelInfoView = leftView;
                    NextChannelInfoViewAnimation = leftAnimation;

                    int screenWidthNow = rotationService.DeviceConfig.ScreenWidth;
                    NextChannelInfoView.X = screenWidthNow;
                };
            } else {
                // Mirror case: the target slides in from the left, and afterwards the old next
                // view becomes the previous slot, parked at -W.
                PreviousChannelInfoView.Channel = availableChannels[toIndex];
                PreviousChannelInfoViewAnimation.ToValue = 0;
                CenterChannelInfoViewAnimation.ToValue = screenWidth;
                NextChannelInfoViewAnimation.ToValue = 2 * screenWidth;
                channelInfoViewSwitchAction = () => {
                    SmartTunerChannelView rightView = NextChannelInfoView;
                    IPropertyAnimation<float> rightAnimation = NextChannelInfoViewAnimation;
                    NextChannelInfoView = CenterChannelInfoView;
                    NextChannelInfoViewAnimation = CenterChannelInfoViewAnimation;
                    CenterChannelInfoView = PreviousChannelInfoView;
                    CenterChannelInfoViewAnimation = PreviousChannelInfoViewAnimation;
                    PreviousChannelInfoView = rightView;
                    PreviousChannelInfoViewAnimation = rightAnimation;
                    int screenWidthNow = rotationService.DeviceConfig.ScreenWidth;
                    PreviousChannelInfoView.X = -screenWidthNow;
                };
            }

            // Only a finished animation rotates the slots and refreshes all three views for the
            // new index, replacing the parked view's old content; a canceled one leaves the views
            // where they stopped. Gestures and the fling flag are restored either way.
            channelChangeAnimationSet.OnAnimationEndAction = wasCanceled => {
                if (!wasCanceled) {
                    channelInfoViewSwitchAction();
                    UpdateChannelInfoDisplay(toIndex);
                }

                tunerGestureRecognizer.Enabled = true;
                channelInfoGestureRecognizer.Enabled = true;
                channelInfoViewBeingFlinged = false;
            };
            channelChangeAnimationSet.Start();
        }

        /// <summary>
        /// X that centres the 16-wide selector in a slot. Example: a 270-wide strip with 3 channels
        /// has 90-wide slots, and index 2 gives 180 + (90 - 16)/2 = 217. The slot width uses
        /// integer division, as in SetAvailableChannels.
        /// </summary>
        private float ComputeTunerPositionX(int targetTunerIndex) {
            int tunerPartWidth = GetTunerWidth() / availableChannels.Count;
            return targetTunerIndex * tunerPartWidth + (tunerPartWidth - TUNER_SELECTOR_WIDTH) / 2f;
        }

        /// <summary>
        /// Creates the carousel: three screen-wide views at -W, 0 and +W in a fixed-height
        /// container, one per slot, each with its own X animation.
        /// </summary>
        private IUIElement CreateChannelInfo() {
            IUIThreadQueue uiThreadQueue = ServiceLocator.GetService<IUIThreadQueue>();

            tunerChannelInfoContainer = new UIElementAbsoluteContainer {
                Height = CHANNEL_INFO_HEIGHT,
                WidthMode = SizeMode.SPECIFIED_BY_CONSTRAINTS,
                BackgroundColor = Galaxie.Core.Constant.UI.Colors.White
            };
            SmartTunerChannelView leftInfoView = new SmartTunerChannelView(uiThreadQueue) {
                Height = CHANNEL_INFO_HEIGHT,
                Width = rotationService.DeviceConfig.ScreenWidth,
                UseAbsolutePositioning = true,
                X = -rotationService.DeviceConfig.ScreenWidth,
                Y = 0
            };
            tunerChannelInfoContainer.AddChild(leftInfoView);
            SmartTunerChannelView centerLeftInfoView = new SmartTunerChannelView(uiThreadQueue) {
                Height = CHANNEL_INFO_HEIGHT,
                Width = rotationService.DeviceConfig.ScreenWidth,
                UseAbsolutePositioning = true,
                X = 0,
                Y = 0
            };
            tunerChannelInfoContainer.AddChild(centerLeftInfoView);
            SmartTunerChannelView rightInfoView = new SmartTunerChannelView(uiThreadQueue) {
                Height = CHANNEL_INFO_HEIGHT,
                Width = rotationService.DeviceConfig.ScreenWidth,
                UseAbsolutePositioning = true,
                X = rotationService.DeviceConfig.ScreenWidth,
                Y = 0
            };
            tunerChannelInfoContainer.AddChild(rightInfoView);
            channelInfoViewPositionMap[0] = new ChannelInfoViewData {
                View = leftInfoView, Animation = CreateTunerChangeAnimation(leftInfoView) 
            };
            channelInfoViewPositionMap[1] = new ChannelInfoViewData {
                View = centerLeftInfoView, Animation = CreateTunerChangeAnimation(centerLeftInfoView) 
            };
            channelInfoViewPositionMap[2] = new ChannelInfoViewData {
                View = rightInfoView, Animation = CreateTunerChangeAnimation(rightInfoView) 
            };
            // Added in slot order; later slot swaps only move these same animation objects between
            // slots, so the set keeps holding all three.
            channelChangeAnimationSet.Add(PreviousChannelInfoViewAnimation);
            channelChangeAnimationSet.Add(CenterChannelInfoViewAnimation);
            channelChangeAnimationSet.Add(NextChannelInfoViewAnimation);

            return tunerChannelInfoContainer;
        }

        /// <summary>
        /// Header: a vertical spread chain of the channel name and the related-channels caption,
        /// placed between a left inset of OPTIONS_HEADER_HEIGHT and the close button at the top
        /// right. Both texts keep to one line and truncate at the end.
        /// </summary>
        private IUIElement CreateHeader() {
            ConstraintContainer headerContainer = new ConstraintContainer {
                Height = HEADER_HEIGHT,
                WidthMode = SizeMode.SPECIFIED_BY_CONSTRAINTS,
                BackgroundColor = Colors.White
            };
            headerChannelNameElement = new TextElement {
                HeightMode = SizeMode.SPECIFIED_BY_CHILDREN,
                WidthMode = SizeMode.SPECIFIED_BY_CONSTRAINTS,
                TextAlignment = TextAlignment.CENTER,
                Lines = 1,
                LineBreak = LineBreak.TRUNCATE_TAIL
            };
            // Reused styling holder: UpdateHeaderChannelName fills in the name, number and like
            // status and renders them with these three text attributes.
            decoratedHeaderChannelName = new DecoratedTitleInfo {
                NameAttributes = new TextAttributes {
                    Font = Fonts.SEMIBOLD.WithSize(CHANNEL_NAME_FONT_SIZE),
                    TextColor = Colors.GrayDark4D
                },
                NumberAttributes = new TextAttributes {
                    Font = Fonts.NORMAL.WithSize(CHANNEL_NAME_FONT_SIZE),
                    TextColor = Colors.GrayLight7D
                },
                LikeStatusAttributes = new TextAttributes {
                    Font = Fonts.ICONS.WithSize(CHANNEL_NAME_FONT_SIZE),
                    TextColor = Colors.RedHeartColor
                }
            };
            headerContainer.AddChild(headerChannelNameElement);

            TextElement relatedChannelsTextElement = new TextElement {
                HeightMode = SizeMode.SPECIFIED_BY_CHILDREN,
                WidthMode = SizeMode.SPECIFIED_BY_CONSTRAINTS,
                Font = Fonts.NORMAL.WithSize(RELATED_CHANNELS_FONT_SIZE),
                TextColor = Colors.GrayDark4D,
                Text = Strings.SmartTunerRelatedChannels,
                TextAlignment = TextAlignment.CENTER,
                Lines = 1,
                LineBreak = LineBreak.TRUNCATE_TAIL
            };
            headerContainer.AddChild(relatedChannelsTextElement);

            ImageButtonElement closeImageButton = new ImageButtonElement {
                HeightMode = SizeMode.SPECIFIED_BY_CHILDREN,
                WidthMode = SizeMode.SPECIFIED_BY_CHILDREN,
                Image = Images.ButtonCloseSmartTuner,
                Padding = CLOSE_BUTTON_PADDING,
                AccessibilityLabel = Strings.AccessibilityCloseChannelTuner
            };
            // The close button raises the same event as a tap on the area above the panel.
            closeImageButton.SetClickAction(() => OnCloseSmartTunerIntent.Invoke());
            headerContainer.AddChild(closeImageButton);

            ChainElement chainElement = new ChainElement {
                HeightMode = SizeMode.SPECIFIED_BY_CONSTRAINTS,
                Gravity = Gravity.CENTER,
                Orientation = Orientation.VERTICAL,
                ChainSpread = ChainSpread.SPREAD
            };
            headerContainer.AddChild(chainElement);
            SCConstraintSet headerConstraintSet = new SCConstraintSet();
            headerConstraintSet.Clone(headerContainer);
            headerConstraintSet.ConstrainWidth(chainElement);
            headerConstraintSet.ConstrainWidth(headerChannelNameElement);
            headerConstraintSet.ConstrainWidth(relatedChannelsTextElement);
            headerConstraintSet.Connect(chainElement, ConstraintSide.LEFT, null, ConstraintSide.LEFT, OPTIONS_HEADER_HEIGHT);
            // The chain's right edge follows the close button's left edge, so a long channel name
            // truncates before reaching the button.
            headerConstraintSet.Connect(chainElement, ConstraintSide.RIGHT, closeImageButton, ConstraintSide.LEFT);
            headerConstraintSet.Connect(closeImageButton, ConstraintSide.RIGHT, null, ConstraintSide.RIGHT);
            headerConstraintSet.Connect(closeImageButton, ConstraintSide.TOP, null, ConstraintSide.TOP);
            headerConstraintSet.Connect(headerChannelNameElement, ConstraintSide.LEFT, chainElement, ConstraintSide.LEFT);
            headerConstraintSet.Connect(headerChannelNameElement, ConstraintSide.RIGHT, chainElement, ConstraintSide.RIGHT);
            headerConstraintSet.Connect(relatedChannelsTextElement, ConstraintSide.LEFT, chainElement, ConstraintSide.LEFT);
            headerConstraintSet.Connect(relatedChannelsTextElement, ConstraintSide.RIGHT, chainElement, ConstraintSide.RIGHT);
            headerConstraintSet.CreateChain(chainElement, new IUIElement[] { headerChannelNameElement, relatedChannelsTextElement });

            headerConstraintSet.ApplyTo(headerContainer);

            return headerContainer;
        }

        /// <summary>
        /// Slide-out plus a fade of the backdrop to transparent, run together. The end action hides
        /// both containers whether or not the animation was canceled, unless the view was disposed
        /// in the meantime.
        /// </summary>
        private IAnimationSet CreateHideAnimation() {
            TranslateAnimation smartTunerHideAnimation = new TranslateAnimation(smartTunerContainer) { Duration = ANIMATION_DURATION,
                Interpolator = AnimationEasing.EASE_IN,
                OnAnimationEndAction = (wasCanceled) => {
                    if (disposed)
                        return;

                    smartTunerContainer.Visibility = Visibility.GONE;
                    rootContainer.Visibility = Visibility.GONE;
                }
            };
            smartTunerHideAnimation.TranslateFromToRelativeView(smartTunerContainer, 0, smartTunerContainer, 0, smartTunerContainer, 0, rootContainer, 1);
            ColorPropertyAnimation colorAnimation = new ColorPropertyAnimation(rootContainer) { Duration = ANIMATION_DURATION, Interpolator = AnimationEasing.EASE_IN,
                PropertyGetter = () => rootContainer.BackgroundColor,
                PropertySetter = newColor => rootContainer.BackgroundColor = newColor, ToValue = Color.TRANSPARENT };
            return new AnimationSet {
                smartTunerHideAnimation,
                colorAnimation
            };
        }

        /// <summary>
        /// Slide-in: a zero-duration step places the panel relative to the root, then a timed step
        /// slides it while the backdrop darkens to BlackAlpha40. The panel becomes visible only
        /// when the timed step starts.
        /// </summary>
        private IAnimationSet CreateShowAnimation() {
            TranslateAnimation smartTunerInitAnimation = new TranslateAnimation(smartTunerContainer) { Duration = 0 };
            smartTunerInitAnimation.TranslateFromToRelativeView(rootContainer, 0, rootContainer, 0, rootContainer, 1, rootContainer, 1);
            TranslateAnimation smartTunerAnimation = new TranslateAnimation(smartTunerContainer) { Duration = ANIMATION_DURATION, Interpolator = AnimationEasing.EASE_IN_OUT,
                OnAnimationStartAction = () => {
                    smartTunerContainer.Visibility = Visibility.VISIBLE;
                }
            };
            smartTunerAnimation.TranslateFromToRelativeView(rootContainer, 0, rootContainer, 0, smartTunerContainer, 0, smartTunerContainer, -1);
            ColorPropertyAnimation colorAnimation = new ColorPropertyAnimation(rootContainer) { Duration = ANIMATION_DURATION, Interpolator = AnimationEasing.EASE_IN_OUT,
                PropertyGetter = () => rootContainer.BackgroundColor,
                PropertySetter = newColor => rootContainer.BackgroundColor = newColor,
                ToValue = Galaxie.Core.Constant.UI.Colors.BlackAlpha40
            };
            return new AnimationSet {
                smartTunerInitAnimation,
                smartTunerAnimation,
                colorAnimation
            };
        }

        /// <summary>
        /// Tuner strip: a black bar holding a centred container whose width stays 0 until
        /// SetAvailableChannels sets it. Inside are the translucent selector, the channel labels,
        /// the needle with an upward white triangle at its bottom, and a downward white triangle at
        /// the top.
        /// </summary>
        private IUIElement CreateTuner() {
            UIElementAbsoluteContainer tunerView = new UIElementAbsoluteContainer {
                Height = TUNER_HEIGHT,
                WidthMode = SizeMode.SPECIFIED_BY_CONSTRAINTS,
                BackgroundColor = Colors.Black
            };
            tunerContainer = new UIElementAbsoluteContainer {
                HeightMode = SizeMode.SPECIFIED_BY_CONSTRAINTS,
                Width = 0,
                HorizontalLayoutGravity = LayoutGravity.CENTER
            };
            tunerView.AddChild(tunerContainer);
            tunerSelector = new UIElementAbsoluteContainer {
                Height = TUNER_HEIGHT,
                Width = TUNER_SELECTOR_WIDTH,
                BackgroundColor = Colors.WhiteAlpha30,
                UseAbsolutePositioning = true,
                Y = 0
            };
            tunerContainer.AddChild(tunerSelector);
            tunerChannelsContainer = new ConstraintContainer {
                HeightMode = SizeMode.SPECIFIED_BY_CONSTRAINTS,
                WidthMode = SizeMode.SPECIFIED_BY_CONSTRAINTS
            };
            tunerContainer.AddChild(tunerChannelsContainer);

            // As wide as the selector so one X places both; the 2-wide red line inside is centred
            // in it.
            tunerSelectorNeedleContainer = new UIElementAbsoluteContainer {
                Height = TUNER_HEIGHT,
                Width = TUNER_SELECTOR_WIDTH,
                UseAbsolutePositioning = true,
                Y = 0
            };
            UIElementAbsoluteContainer needleContainer = new UIElementAbsoluteContainer {
                HeightMode = SizeMode.SPECIFIED_BY_CONSTRAINTS,
                Width = TUNER_SELECTOR_NEEDLE_WIDTH,
                BackgroundColor = Color.RED,
                HorizontalLayoutGravity = LayoutGravity.CENTER
            };
            tunerSelectorNeedleContainer.AddChild(needleContainer);
            ShapeElement tunerSelectorBottomArrow = new ShapeElement {
                Height = 8,
                Width = 16,
                VerticalLayoutGravity = LayoutGravity.BOTTOM
            };
            // Triangle 16 wide and 8 high with its apex at the top centre.
            Path path = new Path();
            path.MoveTo(0, 8);
            path.LineTo(8, 0);
            path.LineTo(16, 8);
            path.ClosePath();
            Paint paint = new Paint {
                Color = Colors.White,
                Style = PaintStyle.FILL
            };
            tunerSelectorBottomArrow.AddShapeLayer(new ShapeLayer(paint, path));
            tunerSelectorNeedleContainer.AddChild(tunerSelectorBottomArrow);
            tunerContainer.AddChild(tunerSelectorNeedleContainer);

            topArrow = new ShapeElement {
                Height = 8,
                Width = 16,
                UseAbsolutePositioning = true,
                Y = 0
            };
            // Mirrored triangle with its apex at the bottom centre.
            Path path2 = new Path();
            path2.MoveTo(0, 0);
            path2.LineTo(8, 8);
            path2.LineTo(16, 0);
            path2.ClosePath();
            Paint paint2 = new Paint {
                Color = Colors.White,
                Style = PaintStyle.FILL
            };
            topArrow.AddShapeLayer(new ShapeLayer(paint2, path2));
            tunerContainer.AddChild(topArrow);

            // Both join the channel change set so the selector and needle move in step with the
            // carousel.
            tunerSelectorAnimation = CreateTunerChangeAnimation(tunerSelector);
            tunerSelectorNeedleAnimation = CreateTunerChangeAnimation(tunerSelectorNeedleContainer);

            channelChangeAnimationSet.Add(tunerSelectorAnimation);
            channelChangeAnimationSet.Add(tunerSelectorNeedleAnimation);

            return tunerView;
        }

        /// <summary>
        /// Animates only the element's X; the target and duration are set before each start.
        /// </summary>
        private IPropertyAnimation<float> CreateTunerChangeAnimation(IUIElement uiElement) {
            FloatPropertyAnimation tunerChangeAnimation = new FloatPropertyAnimation(uiElement) { Duration = ANIMATION_DURATION, Interpolator = AnimationEasing.EASE_IN_OUT,
                PropertyGetter = () => uiElement.X,
                PropertySetter = x => uiElement.X = x
            };
            return tunerChangeAnimation;
        }

        /// <summary>
        /// Options header row: an icon at a 12 margin, then a one-line caption filling the width up
        /// to a 12 right margin, both vertically centred. Its height comes from the panel's
        /// constraints (40 or 0), and its click handler is set in AddTunerOptionsAnimations.
        /// </summary>
        private IUIElement CreateTunerOptions() {
            ConstraintContainer tunerOptionsContainer = new ConstraintContainer {
                HeightMode = SizeMode.SPECIFIED_BY_INITIAL_VALUE,
                WidthMode = SizeMode.SPECIFIED_BY_CONSTRAINTS,
                BackgroundColor = Color.BLACK
            };

            ImageElement infoImageElement = new ImageElement {
                Height = OPTIONS_HEADER_ICON_SIZE,
                Width = OPTIONS_HEADER_ICON_SIZE,
                Image = Image.FromResource(Images.IconInfoSmartTunerDisplay),
                ContentMode = ContentMode.CENTER_INSIDE
            };
            tunerOptionsContainer.AddChild(infoImageElement);

            TextElement infoTextElement = new TextElement {
                HeightMode = SizeMode.SPECIFIED_BY_CHILDREN,
                WidthMode = SizeMode.SPECIFIED_BY_INITIAL_VALUE,
                Font = Fonts.NORMAL.WithSize(OPTIONS_HEADER_FONT_SIZE),
                TextColor = Colors.GrayLight7D,
                Text = Strings.SmartTunerDisplay,
                TextAlignment = TextAlignment.LEFT,
                Lines = 1,
                LineBreak = LineBreak.TRUNCATE_TAIL
            };
            tunerOptionsContainer.AddChild(infoTextElement);

            SCConstraintSet optionsHeaderConstraintSet = new SCConstraintSet();
            optionsHeaderConstraintSet.Clone(tunerOptionsContainer);
            optionsHeaderConstraintSet.ConstrainWidth(infoTextElement);
            optionsHeaderConstraintSet.CenterVertically(infoImageElement);
            optionsHeaderConstraintSet.CenterVertically(infoTextElement);
            optionsHeaderConstraintSet.Connect(infoImageElement, ConstraintSide.LEFT, null, ConstraintSide.LEFT, OPTIONS_MARGIN);
            optionsHeaderConstraintSet.Connect(infoTextElement, ConstraintSide.LEFT, infoImageElement, ConstraintSide.RIGHT, OPTIONS_MARGIN);
            optionsHeaderConstraintSet.Connect(infoTextElement, ConstraintSide.RIGHT, null, ConstraintSide.RIGHT, OPTIONS_MARGIN);

            optionsHeaderConstraintSet.ApplyTo(tunerOptionsContainer);

            return tunerOptionsContainer;
        }

        /// <summary>
        /// Dropdown below the options header: screen wide, padded by 12, with up to two lines of
        /// centred text 12 above a centred button. The button only raises
        /// OnDisableTunerDisplayOptionsIntent, and UpdateChannelInfoViewWidth keeps the width in
        /// step with rotation.
        /// </summary>
        private IUIElement CreateTunerOptionsDropdown() {
            ConstraintContainer tunerOptionsDropdownContainer = new ConstraintContainer {
                HeightMode = SizeMode.SPECIFIED_BY_INITIAL_VALUE,
                Width = rotationService.DeviceConfig.ScreenWidth,
                PaddingTop = OPTIONS_MARGIN,
                PaddingBottom = OPTIONS_MARGIN,
                PaddingLeft = OPTIONS_MARGIN,
                PaddingRight = OPTIONS_MARGIN,
                BackgroundColor = Color.BLACK
            };

            TextElement tunerOptionsDropdownTextElement = new TextElement {
                HeightMode = SizeMode.SPECIFIED_BY_CHILDREN,
                WidthMode = SizeMode.SPECIFIED_BY_CONSTRAINTS,
                VerticalLayoutGravity = LayoutGravity.CENTER,
                TextAlignment = TextAlignment.CENTER,
                Font = Fonts.LIGHT.WithSize(OPTIONS_INFO_FONT_SIZE),
                TextColor = Colors.White,
                Text = Strings.SmartTunerDisplayOptionText,
                Lines = 2,
                LineBreak = LineBreak.TRUNCATE_TAIL
            };
            tunerOptionsDropdownContainer.AddChild(tunerOptionsDropdownTextElement);

            ButtonElement tunerOptionsDropdownButton = new ButtonElement {
                Height = Dimensions.BUTTON_STANDARD_HEIGHT,
                Width = OPTION_BUTTON_WIDTH,
                Font = Fonts.SEMIBOLD.WithSize(OPTION_BUTTON_FONT_SIZE),
                BackgroundColor = Colors.StingrayBlue,
                Text = Galaxie.Core.Resources.Strings.GotItLabel,
                TextColor = Colors.White,
                TextAlignment = TextAlignment.CENTER
            };
            tunerOptionsDropdownButton.SetClickAction(() => OnDisableTunerDisplayOptionsIntent.Invoke());
            tunerOptionsDropdownContainer.AddChild(tunerOptionsDropdownButton);

            SCConstraintSet optionsDropdownConstraintSet = new SCConstraintSet();
            optionsDropdownConstraintSet.Clone(tunerOptionsDropdownContainer);
            optionsDropdownConstraintSet.ConstrainHeight(tunerOptionsDropdownTextElement);
            optionsDropdownConstraintSet.CenterHorizontally(tunerOptionsDropdownTextElement);
            optionsDropdownConstraintSet.CenterHorizontally(tunerOptionsDropdownButton);
            optionsDropdownConstraintSet.Connect(tunerOptionsDropdownTextElement, ConstraintSide.TOP, null, ConstraintSide.TOP);
            optionsDropdownConstraintSet.Connect(tunerOptionsDropdownTextElement, ConstraintSide.BOTTOM, tunerOptionsDropdownButton, ConstraintSide.TOP, OPTIONS_MARGIN);
            optionsDropdownConstraintSet.Connect(tunerOptionsDropdownButton, ConstraintSide.BOTTOM, null, ConstraintSide.BOTTOM);

            optionsDropdownConstraintSet.ApplyTo(tunerOptionsDropdownContainer);

            return tunerOptionsDropdownContainer;
        }

        /// <summary>
        /// Wraps to 0 after the last index: with 3 channels, next(2) = 0.
        /// </summary>
        private int GetNextChannelIndex(int currentIndex) {
            if (currentIndex + 1 <= availableChannels.Count - 1) {
                return currentIndex + 1;
            }
            return 0;
        }

        /// <summary>
        /// Wraps to the last index before 0: with 3 channels, previous(0) = 2.
        /// </summary>
        private int GetPreviousChannelIndex(int currentIndex) {
            if (currentIndex - 1 >= 0) {
                return currentIndex - 1;
            }
            return availableChannels.Count - 1;
        }

        /// <summary>
        /// The strip takes n/(n+1) of the shorter screen side, e.g. 360 with 4 channels gives
        /// 1440/5 = 288; multiplying before dividing keeps integer truncation to a single step.
        /// </summary>
        private int GetTunerWidth() {
            return screenSmallestWidth * availableChannels.Count / (availableChannels.Count + 1);
        }

        /// <summary>
        /// Instant collapse without animation, used before Show and when options are switched; does
        /// nothing when options are unavailable or the dropdown is already closed.
        /// </summary>
        private void HideTunerOptionsDropDown() {
            if (tunerOptionsAvailable && tunerOptionsDropDownVisible) {
                rootContainer.Height = (int)Math.Round(PlayerViewSmartTuner.SmartTunerBottomPosition);
                tunerOptionsDropdownElement.Opacity = 0;
                tunerOptionsDropDownVisible = false;
            }
        }

        /// <summary>
        /// Edges count as inside, so a point on the boundary between two adjacent labels matches
        /// both, and OnTunerViewTouchDown keeps the lower index.
        /// </summary>
        private bool IsPointInsideUIElement(Point point, IUIElement uiElement) {
            return point.X >= uiElement.Frame.Left && point.X <= uiElement.Frame.Right && point.Y >= uiElement.Frame.Top && point.Y <= uiElement.Frame.Bottom;
        }

        /// <summary>
        /// Info area: panning drags all three views, and the end or cancel of a pan decides whether
        /// to change. Touch down needs no action here, and any other touch type throws.
        /// </summary>
        private void OnChannelInfoTouch(TouchEventArg arg) {
            switch (arg.Type) {
                case TouchEventType.TOUCH_DOWN:
                    break;
                case TouchEventType.PAN:
                    OnChannelInfoViewPan(arg.Delta);
                    break;
                case TouchEventType.PAN_CANCEL:
                case TouchEventType.PAN_END:
                    OnChannelInfoViewPanEnded();
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Requests the neighbour channel in the fling direction: a positive X velocity asks for
        /// the previous channel, otherwise the next. The duration is the distance the centre view
        /// still has to travel divided by |vx|/20; with a 400-wide screen, the centre at -100 and
        /// vx = -200 that is 300 / 10 = 30.
        /// </summary>
        private void OnChannelInfoViewFling(float velocityX, float velocityY) {
            channelInfoViewBeingFlinged = true;
            float flingMillisPerPixel = Math.Abs(velocityX) / 20;
            channelInfoFlingDuration = (int)((rotationService.DeviceConfig.ScreenWidth - Math.Abs(CenterChannelInfoView.X % rotationService.DeviceConfig.ScreenWidth)) / flingMillisPerPixel);
            OnChangeTunerIndexIntent.Invoke(TunerIndex, velocityX > 0 ? GetPreviousChannelIndex(TunerIndex) : GetNextChannelIndex(TunerIndex),
                    SmartTunerOverlayChannelChangeFrom.Fling);
        }

        /// <summary>
        /// All three views move by the same delta, so they stay one screen width apart.
        /// </summary>
        private void OnChannelInfoViewPan(Point delta) {
            PreviousChannelInfoView.X += delta.X;
            CenterChannelInfoView.X += delta.X;
            NextChannelInfoView.X += delta.X;
        }

        /// <summary>
        /// Skipped after a fling, which has already requested a change. Past half a screen the
        /// neighbour is requested: with W = 400, a centre at X = 250 asks for the previous channel
        /// and X = -250 for the next; anything in between animates back to the current channel.
        /// </summary>
        private void OnChannelInfoViewPanEnded() {
            if (channelInfoViewBeingFlinged)
                return;

            int widthThreshold = rotationService.DeviceConfig.ScreenWidth;
            if (CenterChannelInfoView.X > widthThreshold / 2f) {
                OnChangeTunerIndexIntent.Invoke(TunerIndex, GetPreviousChannelIndex(TunerIndex),
                        SmartTunerOverlayChannelChangeFrom.Pan);
            } else if (CenterChannelInfoView.X < -widthThreshold / 2f) {
                OnChangeTunerIndexIntent.Invoke(TunerIndex, GetNextChannelIndex(TunerIndex),
                        SmartTunerOverlayChannelChangeFrom.Pan);
            } else {
                AnimateChannelChangeFromTo(TunerIndex, TunerIndex);
            }
        }

        /// <summary>
        /// The info views and the dropdown are resized to the new width, then closing is requested.
        /// </summary>
        private void OnDeviceRotation(object sender, OnRotationEventArgs rotationEventArgs) {
            UpdateChannelInfoViewWidth();
            OnCloseSmartTunerIntent.Invoke();
        }

        /// <summary>
        /// Tuner strip: touch down records the pressed label, panning drags the carousel, and a
        /// release inside the strip is handled as a tap, while a release outside it is handled as
        /// the end of a pan.
        /// </summary>
        private void OnTunerTouch(TouchEventArg arg) {
            switch (arg.Type) {
                case TouchEventType.TOUCH_DOWN:
                    OnTunerViewTouchDown(arg.Position);
                    break;
                case TouchEventType.PAN:
                    OnChannelInfoViewPan(arg.Delta);
                    break;
                case TouchEventType.PAN_CANCEL:
                case TouchEventType.PAN_END:
                    if (arg.IsInsideView) {
                        OnTunerViewTouchUp(arg.Position);
                    } else {
                        OnChannelInfoViewPanEnded();
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// The point is converted into tunerChannelsContainer coordinates so it can be tested
        /// against each child's frame; the first child hit is stored, or -1 if none.
        /// </summary>
        private void OnTunerViewTouchDown(Point touchDownPoint) {
            tunerChannelIndexPressed = -1;
            Point pointInTuner = tunerGestureRecognizerView.ConvertPointToView(touchDownPoint, tunerChannelsContainer);
            for (int channelUIElementIndex = 0; channelUIElementIndex < tunerChannelsContainer.ChildCount; ++channelUIElementIndex) {
                if (!IsPointInsideUIElement(pointInTuner, tunerChannelsContainer.GetChild(channelUIElementIndex)))
                    continue;
                tunerChannelIndexPressed = channelUIElementIndex;
                break;
            }
        }

        /// <summary>
        /// Ignored after a fling and when the pressed label is already selected. A change is
        /// requested only if the release is still on the same label and that index is a channel,
        /// which excludes the chain element added after the labels; otherwise any pan offset is
        /// settled as at the end of a pan.
        /// </summary>
        private void OnTunerViewTouchUp(Point touchUpPoint) {
            if (channelInfoViewBeingFlinged)
                return;
            if (tunerChannelIndexPressed == TunerIndex) {
                return;
            }

            Point pointInTuner = tunerGestureRecognizerView.ConvertPointToView(touchUpPoint, tunerChannelsContainer);
            if (tunerChannelIndexPressed >= 0 && tunerChannelIndexPressed < availableChannels.Count && IsPointInsideUIElement(pointInTuner, tunerChannelsContainer.GetChild(tunerChannelIndexPressed))) {
                OnChangeTunerIndexIntent.Invoke(TunerIndex, tunerChannelIndexPressed, SmartTunerOverlayChannelChangeFrom.TunerView);
            } else {
                OnChannelInfoViewPanEnded();
            }
        }

        /// <summary>
        /// Jumps without animation: fills the three slots, then puts them at -W, 0 and +W.
        /// </summary>
        private void SetChannelInfoTo(int channelIndex) {
            UpdateChannelInfoDisplay(channelIndex);
            int screenWidth = rotationService.DeviceConfig.ScreenWidth;
            PreviousChannelInfoView.X = -screenWidth;
            CenterChannelInfoView.X = 0;
            NextChannelInfoView.X = screenWidth;
        }

        /// <summary>
        /// Moves the selector and the needle together without animation.
        /// </summary>
        private void SetTunerNeedleTo(int targetTunerIndex) {
            float channelNeedleAndWithSelectorPos = ComputeTunerPositionX(targetTunerIndex);
            tunerSelector.X = channelNeedleAndWithSelectorPos;
            tunerSelectorNeedleContainer.X = channelNeedleAndWithSelectorPos;
        }


        /// <summary>
        /// Fills the slots with the channel at the index and its wrapped neighbours: index 0 of 3
        /// shows channels 2, 0 and 1. With a single channel all three show it. No list, an empty
        /// list or an out-of-range index gives null in all three.
        /// </summary>
        private void UpdateChannelInfoDisplay(int channelIndex) {
            Channel centerChannel;
            Channel nextChannel;
            Channel previousChannel;
            if (availableChannels == null || availableChannels.Count == 0 || channelIndex < 0 || channelIndex > availableChannels.Count - 1) {
                nextChannel = null;
                centerChannel = null;
                previousChannel = null;
            } else {
                centerChannel = availableChannels[channelIndex];
                int previousChannelIndex = GetPreviousChannelIndex(channelIndex);
                previousChannel = availableChannels[previousChannelIndex];
                int nextChannelIndex = GetNextChannelIndex(channelIndex);
                nextChannel = availableChannels[nextChannelIndex];
            }

            PreviousChannelInfoView.Channel = previousChannel;
            CenterChannelInfoView.Channel = centerChannel;
            NextChannelInfoView.Channel = nextChannel;
        }

        /// <summary>
        /// Resizes the three carousel views and the dropdown to the current screen width.
        /// </summary>
        private void UpdateChannelInfoViewWidth() {
            int screenWidth = rotationService.DeviceConfig.ScreenWidth;
            foreach (ChannelInfoViewData channelInfoViewData in channelInfoViewPositionMap) {
                channelInfoViewData.View.Width = screenWidth;
            }
            tunerOptionsDropdownElement.Width = screenWidth;
        }

        /// <summary>
        /// A null channel clears the header text; otherwise the shared styled title is refilled and
        /// rendered as attributed text.
        /// </summary>
        private void UpdateHeaderChannelName(Channel channel) {
            if (channel == null) {
                headerChannelNameElement.Text = "";
            } else {
                decoratedHeaderChannelName.Name = channel.Name;
                decoratedHeaderChannelName.Number = channel.Number;
                decoratedHeaderChannelName.LikeStatus = channel.LikeStatus;
                headerChannelNameElement.AttributedText = headerChannelNameElement.MakeAttributedText(decoratedHeaderChannelName);
            }
        }

        /// <summary>
        /// Named views of the three slots in channelInfoViewPositionMap; assigning through them is
        /// how a finished change rotates the slots.
        /// </summary>
        private SmartTunerChannelView CenterChannelInfoView {
            get => channelInfoViewPositionMap[1].View;
            set => channelInfoViewPositionMap[1].View = value;
        }

        private IPropertyAnimation<float> CenterChannelInfoViewAnimation {
            get => channelInfoViewPositionMap[1].Animation;
            set => channelInfoViewPositionMap[1].Animation = value;
        }

        private SmartTunerChannelView NextChannelInfoView {
            get => channelInfoViewPositionMap[2].View;
            set => channelInfoViewPositionMap[2].View = value;
        }

        private IPropertyAnimation<float> NextChannelInfoViewAnimation {
            get => channelInfoViewPositionMap[2].Animation;
            set => channelInfoViewPositionMap[2].Animation = value;
        }

        private SmartTunerChannelView PreviousChannelInfoView {
            get => channelInfoViewPositionMap[0].View;
            set => channelInfoViewPositionMap[0].View = value;
        }

        private IPropertyAnimation<float> PreviousChannelInfoViewAnimation {
            get => channelInfoViewPositionMap[0].Animation;
            set => channelInfoViewPositionMap[0].Animation = value;
        }

        /// <summary>
        /// Pairs a carousel view with the animation that moves its X, so both move between slots
        /// together.
        /// </summary>
        private class ChannelInfoViewData {
            public IPropertyAnimation<float> Animation { get; set; }

            public SmartTunerChannelView View { get; set; }
        }
        #endregion
    }
}
