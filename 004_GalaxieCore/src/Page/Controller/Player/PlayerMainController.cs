/*
 * Coordinates the full player. It builds the player and smart tuner views inside the player layer,
 * and initializes the header, cover overlay, carousel, controls, provider and smart tuner
 * sub-controllers with the matching parts of the player view. It also turns raw touches into pans
 * and flings. A touch Down resets the gesture state and records pointDown. The first Move that
 * goes more than 10 units from it fixes the gesture as vertical or horizontal. Up then finishes
 * the pan, toggles the cover overlay on a tap over the channel cover, or, on phones, toggles the
 * mini player on a tap in its strip. Vertical gestures switch the model between Minimized and
 * FullScreen. Horizontal ones go to the carousel when they start inside it. Bindings keep the cast
 * state, channel text, background image and gesture enablement in step with the model.
 */
using System;
using Communication.Segment.SegmentLogs;
using Galaxie.Core.Cast;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Model.Player;
using Galaxie.Core.Page.View.Player;
using Galaxie.Core.Service;
using Stingray.UI.Device;
using Stingray.UI.Gesture;
using Stingray.UI.Graphic;
using Stingray.UI.Utils;
using Stingray.UI.Widget;
using Binding = Stingray.UI.Utils.Binding;
using DataOption = Communication.Galaxie.DataOption;
using PlayerDisplayState = Communication.Galaxie.PlayerDisplayState;

namespace Galaxie.Core.Page.Controller.Player
{
	public partial class PlayerMainController : IPlayerMainController
	{
		private readonly IPlayerCarouselController carouselController;
		private readonly ICastDeviceManager castDeviceManager;
		private readonly IContextualMenuHelper contextualMenuHelper;
		private readonly IPlayerControlsController controlsController;
		private readonly IPlayerCoverOverlayController coverOverlayController;
		private readonly IGestureRecognizer gestureRecognizer;
		private readonly IPlayerHeaderController headerController;
		private readonly InstanceHolder instanceHolder;
		private readonly IPlayerMainModel model;
		private readonly IPlayerView playerView;
		private readonly IPlayerProviderController providerController;
		private readonly ISmartTunerController smartTunerController;
		private readonly ISmartTunerView smartTunerView;
		/// <summary>
		/// Subtracted from the bottom of the gesture root when hit-testing the minimized player on
		/// tablets.
		/// </summary>
		private int adsPadding;
		private Binding? binding;
		private Binding? castDeviceManagerBinding;
		/// <summary>
		/// Set after a handled fling so the Up that follows does not act on the same gesture again.
		/// </summary>
		private bool isFlinging;
		/// <summary>
		/// At most one of the two direction flags becomes true per gesture, because HandlePan stops
		/// deciding once either is set.
		/// </summary>
		private bool isMovingHorizontally;
		private bool isMovingVertically;
		/// <summary>
		/// This controller's own record of overlay visibility, flipped only by OnToggleOverlay.
		/// </summary>
		private bool isOverlayVisible;
		/// <summary>
		/// Position of the last Down. It is the origin for the direction threshold, the swipe
		/// distance and the carousel hit tests.
		/// </summary>
		private Point pointDown;


		public PlayerMainController(
			ISmartTunerController smartTunerController,
			IPlayerCoverOverlayController coverOverlayController,
			IPlayerProviderController providerController,
			IPlayerHeaderController headerController,
			IPlayerCarouselController carouselController,
			IPlayerControlsController controlsController,
			IPlayerView playerView,
			ISmartTunerView smartTunerView,
			IPlayerMainModel model,
			IGestureRecognizer gestureRecognizer,
			IContextualMenuHelper contextualMenuHelper,
			ICastDeviceManager castDeviceManager
		)
		{
			instanceHolder = new InstanceHolder();

			this.smartTunerController = instanceHolder.Hold(smartTunerController);
			this.coverOverlayController = instanceHolder.Hold(coverOverlayController);
			this.providerController = instanceHolder.Hold(providerController);
			this.headerController = instanceHolder.Hold(headerController);
			this.carouselController = instanceHolder.Hold(carouselController);
			this.controlsController = instanceHolder.Hold(controlsController);

			this.gestureRecognizer = instanceHolder.Hold(gestureRecognizer);

			this.playerView = instanceHolder.Hold(playerView);
			this.smartTunerView = instanceHolder.Hold(smartTunerView);

			this.model = instanceHolder.Hold(model);
			this.contextualMenuHelper = instanceHolder.Hold(contextualMenuHelper);
			this.castDeviceManager = instanceHolder.Hold(castDeviceManager);
		}


		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}


		/// <summary>
		/// The views are created first. After that, each sub-controller is initialized with its
		/// part of playerView.
		/// </summary>
		public void Initialize()
		{
			InitializeMainViews();

			// Cast
			castDeviceManagerBinding = new Binding();
			castDeviceManagerBinding.Bind(nameof(ICastDeviceManager.CastState), OnCastStateChanged);
			castDeviceManagerBinding.BindingSource = castDeviceManager;
			instanceHolder.Hold(castDeviceManagerBinding);

			headerController.Initialize(playerView.BarView);
			coverOverlayController.Initialize(playerView.CoverOverlayView);
			// The carousel gets two callbacks. The first toggles directly. The second logs the
			// toggle as coming from Background before toggling.
			carouselController.Initialize(playerView.CarouselView, OnToggleOverlay,
				delegate
				{
					model.LogOverlayToggle(CoverOverlayToggleFrom.Background);
					OnToggleOverlay();
				});

			controlsController.Initialize(playerView.PlayerControlsView);
			providerController.Initialize(playerView);
			smartTunerController.Initialize(smartTunerView, playerView);

			model.PlayerDisplayStateChanged += OnPlayerStateChange;
			// Applied at once after subscribing, so the view starts in the model's current state.
			OnPlayerStateChange(model.PlayerDisplayState);

			model.BannerAdsChanged += OnBannerAdsChanged;
			OnBannerAdsChanged(model.HasBannerAds);

			// Gesture
			gestureRecognizer.SetView(playerView.GestureRoot);
			gestureRecognizer.OnFling += HandleFling;
			gestureRecognizer.OnTouch += HandleTouch;

			// Binding
			binding = new Binding();
			binding.Bind(nameof(IPlayerMainModel.SmartTunerDisplayState), SmartTunerDisplayStateChanged);
			// The channel handler gets both the old and the new channel, so it can move the
			// PropertyChanged subscription.
			binding.Bind<Channel>(nameof(IPlayerMainModel.Channel), OnChannelChanged);
			binding.Bind(nameof(IPlayerMainModel.CurrentTrack), OnUpdateCurrentTrack);
			binding.BindingSource = model;

			instanceHolder.Hold(binding);

			SetChannelClickAction(ChannelButtonPressed);
		}


		/// <summary>
		/// Unhooks the model and gesture events added in Initialize before disposing everything
		/// held by the holder.
		/// </summary>
		protected void Dispose(bool disposing)
		{
			if (disposing)
			{
				model.PlayerDisplayStateChanged -= OnPlayerStateChange;
				model.BannerAdsChanged -= OnBannerAdsChanged;

				// Gesture
				gestureRecognizer.OnFling -= HandleFling;
				gestureRecognizer.OnTouch -= HandleTouch;

				instanceHolder.Dispose();
			}
		}


		private static Uri? GetAlbumCoverUri(ITrack? track)
		{
			if (track != null && track.Album.Covers.TryGetValue(DataOption.MobileMediumSquareBlurMax1024,
				out var imageData))
			{
				return imageData.Uri;
			}

			return null;
		}


		private void ChannelButtonPressed(IUIElement anchor)
		{
			var menuItems = model.GetOverlayChannelInfoMenuOptions();
			contextualMenuHelper.OnChannelOptionButtonClicked(menuItems, model.Channel, anchor.ToAnchor());
		}


		/// <summary>
		/// A horizontal fling with positive velocityX returns before isFlinging is set, so the Up
		/// that follows still goes through the horizontal touch-up path. Other flings set
		/// isFlinging, even when the direction was never decided, and that makes HandleTouchUp
		/// skip.
		/// </summary>
		private void HandleFling(float velocityX, float velocityY)
		{
			if (isMovingHorizontally)
			{
				// Ignoring start touching in the left part of the channel cover
				if (velocityX > 0)
				{
					return;
				}

				// Fling on horizontally
				if (carouselController.IsInCarousel(pointDown))
				{
					carouselController.HandleHorizontalFling(pointDown);
				}
			}
			else if (isMovingVertically)
			{
				// Fling on vertically
				HandleVerticalFling(velocityY);
			}

			isFlinging = true;
		}


		/// <summary>
		/// The Move that fixes the direction is not forwarded itself. The vertical test runs first,
		/// so a move past 10 on both axes counts as vertical. Example: Down at (100,200) and Move
		/// to (115,205) gives a Y offset of 5 and an X offset of 15, so the gesture is horizontal.
		/// </summary>
		private void HandlePan(Point point, Point delta)
		{
			if (isMovingHorizontally)
			{
				if (carouselController.IsInCarousel(pointDown))
				{
					// Pan on horizontally
					carouselController.HandleHorizontalPan(delta, pointDown);
					return;
				}

				return;
			}

			if (isMovingVertically)
			{
				// Pan on vertically
				playerView.HandleRootPan(delta);
				return;
			}

			// If we didn't figure out yet in which orientation user wants to pan
			if (Math.Abs(point.Y - pointDown.Y) > 10)
			{
				isMovingVertically = true;
			}
			else if (Math.Abs(point.X - pointDown.X) > 10)
			{
				isMovingHorizontally = true;
			}
		}


		private void HandleTouch(TouchEventArg arg)
		{
			switch (arg.Type)
			{
				case TouchEventType.Down:
					HandleTouchDown(arg.Position);
					break;
				case TouchEventType.Move:
					HandlePan(arg.Position, arg.Delta);
					break;
				case TouchEventType.Up:
				case TouchEventType.Cancel:
					HandleTouchUp(arg.Position);
					break;
				default:
					// Touch types other than Down, Move, Up and Cancel throw.
					throw new ArgumentOutOfRangeException();
			}
		}


		private void HandleTouchDown(Point point)
		{
			pointDown = point;
			isFlinging = false;
			isMovingHorizontally = false;
			isMovingVertically = false;
		}


		/// <summary>
		/// Cases are checked in order: a fling already handled, a horizontal gesture, a vertical
		/// gesture, a tap on the channel cover, then a phone tap in the mini player strip. Cancel
		/// is treated the same as Up.
		/// </summary>
		private void HandleTouchUp(Point point)
		{
			if (isFlinging)
			{
				// Guard against double fling on releasing pointer.
				return;
			}

			if (isMovingHorizontally)
			{
				if (carouselController.IsInCarousel(pointDown))
				{
					// Horizontally touch up
					carouselController?.HandleHorizontallyMovingTouchUp(point, pointDown);
				}
			}
			else if (isMovingVertically)
			{
				// Vertically touch up
				HandleVerticallyMovingTouchUp(point);
			}
			else if (carouselController.IsInChannelCover(point))
			{
				// No displayer if current track is an ad
				if (!carouselController.IsCurrentTrackAnAd())
				{
					model.LogOverlayToggle(CoverOverlayToggleFrom.Player);
					OnToggleOverlay();
				}
			}
			// Blue smart tuner panel tap on mini player.
			else if (!DeviceUtils.IsTablet)
			{
				// In FullScreen the strip is the top MiniPlayerHeight units. In Minimized it is
				// the bottom MiniPlayerHeight units of the gesture root. Example: with a root
				// height of 800 and a MiniPlayerHeight of 60, a minimized tap counts when 740 <= Y
				// < 800.
				if (model.PlayerDisplayState == PlayerDisplayState.FullScreen &&
				    point.Y <= Constant.UI.PlayerDimensions.MiniPlayerHeight
				    ||
				    model.PlayerDisplayState == PlayerDisplayState.Minimized &&
				    point.Y >= playerView.GestureRoot.Height - Constant.UI.PlayerDimensions.MiniPlayerHeight &&
				    point.Y < playerView.GestureRoot.Height)
				{
					model.PlayerDisplayState = model.PlayerDisplayState == PlayerDisplayState.Minimized
						? PlayerDisplayState.FullScreen
						: PlayerDisplayState.Minimized;
				}
			}
		}


		/// <summary>
		/// Positive velocityY, which is downward, minimizes; anything else maximizes. When the
		/// model is already in the target state, the view is only animated back to it, since
		/// setting the same state would not move it.
		/// </summary>
		private void HandleVerticalFling(float velocityY)
		{
			if (velocityY > 0)
			{
				if (model.PlayerDisplayState == PlayerDisplayState.Minimized)
				{
					playerView.Minimize();
				}
				else
				{
					model.PlayerDisplayState = PlayerDisplayState.Minimized;
				}
			}
			else
			{
				if (model.PlayerDisplayState == PlayerDisplayState.FullScreen)
				{
					playerView.Maximize();
				}
				else
				{
					model.PlayerDisplayState = PlayerDisplayState.FullScreen;
				}
			}
		}


		/// <summary>
		/// The threshold is half the gesture root height. Example: with a height of 800, a
		/// minimized player released after moving up from Y 700 to Y 250 covers 450 &gt;= 400 and
		/// goes full screen, while a release at Y 400 covers only 300 and snaps back. If
		/// GestureRoot is null, the threshold is null, every comparison is false, and the view
		/// snaps back.
		/// </summary>
		private void HandleVerticallyMovingTouchUp(Point point)
		{
			var quarterPlayerViewHeight = playerView.GestureRoot?.Height / 2d;
			if (model.PlayerDisplayState == PlayerDisplayState.Minimized)
			{
				// From bottom to top
				if (pointDown.Y - point.Y >= quarterPlayerViewHeight)
				{
					model.PlayerDisplayState = PlayerDisplayState.FullScreen;
				}
				else
				{
					playerView.Minimize();
				}
			}
			else
			{
				// From top to bottom
				if (pointDown.Y - point.Y <= -quarterPlayerViewHeight)
				{
					model.PlayerDisplayState = PlayerDisplayState.Minimized;
				}
				else
				{
					playerView.Maximize();
				}
			}
		}


		/// <summary>
		/// Clears the player layer, then adds a container that fills its parent and holds the
		/// player view followed by the smart tuner view. The layer is given the roots, the smart
		/// tuner view and the IsInsidePlayer hit test.
		/// </summary>
		private void InitializeMainViews()
		{
			var playerLayer = model.GetPlayerLayer();
			playerLayer.RemoveAllChild();

			var playerViews = new UIElementAbsoluteContainer
			{
				HeightMode = Stingray.UI.Property.Interface.SizeMode.ExactParent,
				WidthMode = Stingray.UI.Property.Interface.SizeMode.ExactParent,
				BackgroundColor = Color.TRANSPARENT
			};

			// Player
			playerViews.AddChild(playerView.CreateView());

			// Smart Tuner
			var view = smartTunerView.CreateView();
			playerViews.AddChild(view);

			// Expose
			playerLayer.GestureRoot = playerView.GestureRoot;
			playerLayer.PlayerRoot = playerView.PlayerRoot;
			playerLayer.SmartTunerView = view;
			playerLayer.IsInsidePlayer = IsInsidePlayer;
			playerLayer.AddChild(playerViews);
		}


		/// <summary>
		/// For a minimized player, the hit area is the bottom MiniPlayerHeight strip on phones; on
		/// tablets the same strip is shifted up by adsPadding. In FullScreen, phones test the
		/// PlayerRoot frame and tablets always count as inside. Any other state is outside.
		/// </summary>
		private bool IsInsidePlayer(Point point)
		{
			switch (model.PlayerDisplayState)
			{
				case PlayerDisplayState.Minimized:
					// Mobile
					return !DeviceUtils.IsTablet &&
					       point.Y >= playerView.GestureRoot.Height - Constant.UI.PlayerDimensions.MiniPlayerHeight &&
					       point.Y < playerView.GestureRoot.Height
					       ||
					       // Tablet
					       DeviceUtils.IsTablet &&
					       point.Y >= playerView.GestureRoot.Height -
					       Constant.UI.PlayerDimensions.MiniPlayerHeight -
					       adsPadding
					       && point.Y < playerView.GestureRoot.Height - adsPadding;
				case PlayerDisplayState.FullScreen:
					return !DeviceUtils.IsTablet && playerView.PlayerRoot.Frame.IsPointInside(point) ||
					       // FullScreen is not used on tablets
					       DeviceUtils.IsTablet;
				default:
					return false;
			}
		}


		private void OnCastStateChanged()
		{
			headerController.UpdateCastState(castDeviceManager.CastState);
		}


		/// <summary>
		/// The channel text is refreshed only when a new channel is present; a null channel leaves
		/// the text as it was.
		/// </summary>
		private void OnChannelChanged(Channel? oldChannel, Channel? newChannel)
		{
			if (oldChannel != null)
			{
				oldChannel.PropertyChanged -= OnChannelPropertyChanged;
			}

			if (newChannel != null)
			{
				newChannel.PropertyChanged += OnChannelPropertyChanged;
				playerView.UpdateChannelAttributedText(newChannel);
			}
		}

		private void OnChannelPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// Only these four properties refresh the channel text; any other change is ignored.
			switch (e.PropertyName)
			{
				case nameof(Channel.LikeStatus):
				case nameof(Channel.Name):
				case nameof(Channel.Number):
				case nameof(Channel.SmartState):
					playerView.UpdateChannelAttributedText((Channel)sender!);
					break;
			}
		}


		private void OnPlayerStateChange(Communication.Galaxie.PlayerDisplayState playerDisplayState)
		{
			playerView.OnPlayerStateChange(playerDisplayState);
		}


		/// <summary>
		/// Opening is refused while an ad plays, but closing is always allowed. The flag is flipped
		/// first, so the cover position, the duration visibility and the overlay animation all use
		/// the new value.
		/// </summary>
		private void OnToggleOverlay()
		{
			// Guard against showing the cover overlay when the current track is an ads
			if (carouselController.IsCurrentTrackAnAd() && !isOverlayVisible)
			{
				return;
			}

			isOverlayVisible = !isOverlayVisible;
			carouselController.FixChannelCoverPosition();

			// Fix track duration displayer visibility
			carouselController.SetCurrentTrackDurationVisibility(isOverlayVisible);

			coverOverlayController.ToggleOverlay(isOverlayVisible);
		}


		private void OnBannerAdsChanged(bool hasBannerAds)
		{
			playerView.ChangeBannerAdVisibility(hasBannerAds);
		}

		private void OnUpdateCurrentTrack()
		{
			// The cover Uri may be null when there is no track or no matching cover.
			var uri = GetAlbumCoverUri(model.CurrentTrack);
			playerView.UpdateBackgroundImage(uri, true);
		}


		private void SetChannelClickAction(Action<IUIElement> clickAction)
		{
			if (playerView is TabletPlayerView tabletMiniPlayerView)
			{
				tabletMiniPlayerView.SetChannelClickAction(clickAction);
			}
		}


		private void SmartTunerDisplayStateChanged()
		{
			// Player gestures are active only while the smart tuner is collapsed.
			gestureRecognizer.Enabled = model.SmartTunerDisplayState == SmartTunerDisplayState.Collapsed;
		}
	}
}
