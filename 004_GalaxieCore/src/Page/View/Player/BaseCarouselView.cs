/*
 * Abstract player carousel that keeps CarouselTrack slots and applies track lineups to them,
 * leaving layout, sizes and animations to subclasses. CreateView builds the slots and the lineup
 * queue, and must run before the other members that use them. UpdateCarousel queues each lineup;
 * while no animation runs, queued lineups are applied in order until an animated one starts an
 * Advance. When that animation ends, the slots rotate one place, the elements reset and the queue
 * drains again. A non-null AnimationSet marks a running animation, and LockObj guards its creation
 * and clearing as well as panning.
 */
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Model.Player;
using Galaxie.Core.Service;
using Galaxie.Core.Resources;
using Stingray.UI.Animation;
using Stingray.UI.Animation.Implementation;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using System;
using System.Collections.Generic;
using System.Linq;
using Galaxie.Core.Constant.UI;
using Stingray.UI.Device;
using Visibility = Stingray.UI.Property.Interface.Visibility;

namespace Galaxie.Core.Page.View.Player
{
	internal abstract class BaseCarouselView : IPlayerCarouselView
	{
		#region Data members

		/// <summary>
		/// Each X animation made by CreateAnimationOnX uses this duration and the easing below.
		/// </summary>
		protected const int ANIMATION_DURATION = 350;
		protected const AnimationEasing INTERPOLATOR_ANIM_TO_POSITION = AnimationEasing.INOUT;

		/// <summary>
		/// Non-null only while a carousel animation runs; AnimateToCurrent, HandleHorizontalPan and
		/// UpdateCarousel check it.
		/// </summary>
		protected AnimationSet AnimationSet = null;

		protected IUIElementContainer CarouselContainer;
		/// <summary>
		/// Indexed by CarouselTrackPosition: slot 0 shows the lineup's previous track, and the
		/// later slots show the lineup tracks in order.
		/// </summary>
		protected CarouselTrack[] CarouselTracks;
		protected IImageElement ChannelCover = null;
		protected bool IsCoverOverlayAnimationEnabled;
		protected readonly object LockObj = new object();
		protected IUIElementContainer PlaybackStoppedContainer;

		private readonly IPlayerCoverOverlayView coverOverlayView;
		private bool hideTrack;
		/// <summary>
		/// Null until InitPlayerLoader runs; until then ShowPlayerLoader records the wanted state,
		/// which is applied once the loader exists.
		/// </summary>
		private PlayerLoaderImp playerLoader;
		/// <summary>
		/// Lineups waiting to be applied while an animation runs; created in CreateView.
		/// </summary>
		private Queue<QueuedTracks> queuedTrackLineups;
		private bool showPlayerLoader;

		#endregion Data members

		#region Constructor
		
		protected BaseCarouselView(IPlayerCoverOverlayView coverOverlayView)
		{
			// A null overlay view fails at construction time rather than on first use.
			this.coverOverlayView = coverOverlayView ?? throw new ArgumentNullException(nameof(coverOverlayView));
		}

		#endregion Constructor

		#region Abstract

		public abstract int CarouselHeight { get; }

		public abstract int CarouselWidth { get; }

		public abstract int CurrentCoverSide { get; }

		protected abstract int NumberOfCarouselTracks { get; }

		/// <summary>
		/// A direct cast, so a root container of another type throws InvalidCastException.
		/// </summary>
		protected UIElementAbsoluteContainer CoverOverlayContainer => (UIElementAbsoluteContainer) coverOverlayView.RootContainer;

		protected UIElement PlayerLoader => playerLoader?.Element;

		public abstract Rectangle GetChannelCoverRectangle();

		public abstract void SetCurrentTrackDurationVisibility(Visibility visibility);

		public abstract void SetTrackTime(TimeSpan trackCurrentTime, TimeSpan trackDuration);

		protected abstract void AddAnimations(PlayerCarouselAnimationType animationType);

		protected abstract IUIElementContainer CreateCoverContainer();

		protected abstract IUIElementContainer CreateElements();

		protected abstract IImageButtonElement CreateOverlayButton();

		protected abstract IUIElement CreateTrackInfoContainer(out IPlayerCarouselItemView info);

		protected abstract void MoveElementsHorizontally(float offset);

		protected abstract void ResetElements();

		#endregion Abstract

		public Action ToggleOverlayAutomatic { get; set; }

		public Action ToggleOverlayButton { get; set; }

		public void AnimateToCurrent()
		{
			// Ignored while any animation runs; unlike panning, this check takes no lock.
			if (AnimationSet != null)
				return;

			AnimateCarousel(PlayerCarouselAnimationType.Current);
		}

		public IUIElement CreateView()
		{
			// Every slot is built through CreateCarouselTrack before the subclass lays out its
			// elements.
			CarouselTracks = new CarouselTrack[NumberOfCarouselTracks];
			queuedTrackLineups = new Queue<QueuedTracks>();

			for (var i = 0; i < NumberOfCarouselTracks; i++)
				CarouselTracks[i] = CreateCarouselTrack();

			return CreateElements();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		public void EnableCoverOverlayAnimation(bool isEnabled)
		{
			IsCoverOverlayAnimationEnabled = isEnabled;
		}

		public void FixChannelCoverPosition()
		{
			if (ChannelCover is not null)
			{
				// Only fractional positions are rounded, so X 10.4 becomes 10 and Y 20.0 is left
				// unchanged.
				if (ChannelCover.X % 1 != 0 || ChannelCover.Y % 1 != 0)
				{
					ChannelCover.X = (float) Math.Round(ChannelCover.X);
					ChannelCover.Y = (float) Math.Round(ChannelCover.Y);
				}
			}
		}

		public Rectangle GetCarouselRectangle()
		{
			return CarouselContainer.Frame;
		}

		public void HandleHorizontalPan(Point delta)
		{
			lock (LockObj)
			{
				// Drags are dropped during an animation so the pan does not fight the running X
				// animations.
				if (AnimationSet != null)
					return;

				var dxInPixels = delta.X;
				
				MoveElementsHorizontally(dxInPixels);
			}
		}

		public void ResetTracks(TunedState tunedState)
		{
			for (var i = 0; i < NumberOfCarouselTracks; i++)
			{
				// When tracks are hidden, every slot except Current is hidden. Then each slot is
				// cleared and any pending lineups are discarded.
				CarouselTracks[i].SetVisibility(tunedState,
				                                true,
				                                hideTrack && i != (int) CarouselTrackPosition.Current);
				CarouselTracks[i].UpdateTrack(null);
			}

			queuedTrackLineups.Clear();
		}

		public void SetChannelCover(Uri channelCoverUri)
		{
			// Does nothing without a ChannelCover; a null URI clears the image.
			if (ChannelCover != null)
				ChannelCover.Image = channelCoverUri == null
					                     ? null
					                     : Image.FromUrl(channelCoverUri.ToString());
		}

		public void SetHideTrack(bool hide,
		                         TunedState tunedState,
		                         TrackLineup trackLineup)
		{
			hideTrack = hide;

			// The Current slot is skipped, so its visibility is left as it was.
			foreach (var track in CarouselTracks
			                      .Where(track => !ReferenceEquals(track, GetCarouselTrack(CarouselTrackPosition.Current))))
				track.SetVisibility(tunedState, trackLineup.IsEmpty, hideTrack);
		}

		public void SetPlaybackStoppedContainerVisibility(Visibility visibility)
		{
			if (PlaybackStoppedContainer is not null)
				PlaybackStoppedContainer.Visibility = visibility;
		}

		public void ShowPlayerLoader(bool value)
		{
			// Repeated calls with the same value do nothing.
			if (showPlayerLoader == value)
				return;

			showPlayerLoader = value;

			UpdatePlayerLoader();
		}

		public void UpdateCarousel(QueuedTracks queuedTracks)
		{
			// Always queued first; if an animation runs, OnAnimationEnded drains the queue later.
			queuedTrackLineups.Enqueue(queuedTracks);

			if (AnimationSet == null)
				DequeueAndUseQueuedTrackLineup();
		}

		public void UpdateChannelAttributedText(Channel sender)
		{
		}

		public void UpdateCurrentLikeStatus(ITrack currentTrack)
		{
			// Null-safe when the slots are not created, are disposed, or the position is out of
			// range.
			GetCarouselTrack(CarouselTrackPosition.Current)?.TrackInfo?.UpdateCurrentLikeStatus(currentTrack);
		}

		#region Methods

		protected static FloatPropertyAnimation CreateAnimationOnX(IUIElement element,
		                                                            int toValue)
		{
			// Animates the element's X from wherever it is when the animation runs to toValue.
			return new FloatPropertyAnimation(element)
			       {PropertyGetter = () => element.X,
			        PropertySetter = (v) => element.X = v,
			        Duration = ANIMATION_DURATION,
			        Interpolator = INTERPOLATOR_ANIM_TO_POSITION,
			        ToValue = toValue};
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				AnimationSet?.Dispose();
				AnimationSet = null;

				// After disposal GetCarouselTrack returns null, so UpdateCurrentLikeStatus turns
				// into a no-op.
				CarouselTracks = null;
			}
		}

		protected IUIElementContainer CreateCompanionAdView()
		{
			return new UIElementAbsoluteContainer
			       {
				       WidthMode = SizeMode.MATCH_PARENT,
				       HeightMode = SizeMode.MATCH_PARENT,
				       BackgroundColor = Color.TRANSPARENT
			       };
		}

		protected ImageElement CreateCoverImage()
		{
			return new ImageElement
			       {
				       WidthMode = SizeMode.MATCH_PARENT,
				       HeightMode = SizeMode.MATCH_PARENT,
				       ContentMode = ContentMode.FIT_XY,
				       BackgroundColor = Color.TRANSPARENT,
				       AccessibilityType = ImportantForAccessibility.YES,
				       AccessibilityLabel = Strings.AccessibilityPlayerAlbumCover
			       };
		}

		protected UIElementAbsoluteContainer CreateCoverLoader()
		{
			var container = new UIElementAbsoluteContainer
			               {WidthMode = SizeMode.MATCH_PARENT,
			                HeightMode = SizeMode.MATCH_PARENT,
			                BackgroundColor = Colors.BlackAlpha40,
			                Visibility = Visibility.GONE};

			var loaderElement = new LoaderElement
			                    {HorizontalLayoutGravity = LayoutGravity.CENTER,
			                     VerticalLayoutGravity = LayoutGravity.CENTER};

			container.AddChild(loaderElement);
			return container;
		}

		protected CarouselTrack GetCarouselTrack(CarouselTrackPosition carouselTrackPosition)
		{
			int position = (int) carouselTrackPosition;
			// A null array or a position at or past the length gives null instead of throwing.
			if (!(CarouselTracks?.Length > position))
				return null;

			return CarouselTracks[position];
		}

		protected void InitPlayerLoader()
		{
			playerLoader = new PlayerLoaderImp(CurrentCoverSide);
			UpdatePlayerLoader();
		}

		private void AnimateCarousel(PlayerCarouselAnimationType animationType)
		{
			lock (LockObj)
			{
				// AnimationSet is assigned before AddAnimations so the subclass can add to it. The
				// end action ignores the cancelled flag, so cleanup runs either way.
				AnimationSet = new AnimationSet
				               {
					               OnAnimationEndAction = (bool animationCancelled) => OnAnimationEnded(animationType)
				               };

				AddAnimations(animationType);

				AnimationSet.Start();
			}
		}

		private void AnimateTrackAdvance(TrackLineup trackLineup)
		{
			// The Next slot is shown unhidden before it slides in, even when hideTrack is set.
			GetCarouselTrack(CarouselTrackPosition.Next)
				.SetVisibility(TunedState.Tuned, trackLineup.IsEmpty, false);

			// An open cover overlay is toggled closed before advancing.
			if (CoverOverlayContainer.Visibility == Visibility.VISIBLE)
				ToggleOverlayAutomatic();

			AnimateCarousel(PlayerCarouselAnimationType.Advance);
		}

		private CarouselTrack CreateCarouselTrack()
		{
			var  trackInfoContainer = CreateTrackInfoContainer(out var info);

			return new CarouselTrack(coverImage: CreateCoverImage(),
			                          coverLoader: CreateCoverLoader(),
			                          coverContainer: CreateCoverContainer(),
			                          trackInfoElement: trackInfoContainer,
			                          trackInfo: info,
			                          overlayButton: CreateOverlayButton(),
			                          companionAdView: CreateCompanionAdView());
		}

		private void DequeueAndUseQueuedTrackLineup()
		{
			// Non-animated lineups are applied right away, and a later lineup overwrites them. An
			// animated lineup is applied, starts the advance and stops the loop. Example: with
			// queue [A, B animated, C], A and B are applied, B animates, and C waits for the end
			// of the animation.
			while (queuedTrackLineups.Count > 0)
			{
				var queuedTracks = queuedTrackLineups.Dequeue();

				SetTracksFromQueuedTracks(queuedTracks);

				if (queuedTracks.IsAnimated)
				{
					AnimateTrackAdvance(queuedTracks.TrackLineup);
					break;
				}
			}
		}

		private ITrack GetTrackFromTrackLineup(TrackLineup trackLineup,
		                                        int trackIndex)
		{
			// Slot 0 takes the previous track and slot i takes lineup track i-1. With three slots:
			// 0 takes the previous track, 1 takes GetTrack(0) and 2 takes GetTrack(1).
			return trackIndex == 0 ? trackLineup?.PreviousTrack : trackLineup?.GetTrack(trackIndex - 1);
		}

		private void OnAnimationEnded(PlayerCarouselAnimationType animationType)
		{
			lock (LockObj)
			{
				// Cleared under the lock so that pans and new animations are accepted again.
				AnimationSet?.Dispose();
				AnimationSet = null;
			}

			if (animationType == PlayerCarouselAnimationType.Advance)
			{
				// After an advance the slot that slid in becomes Current, and the subclass then
				// moves the elements back to their rest positions.
				SwapCarouselTracks();
				ResetElements();
			}

			// Resumes applying lineups that arrived during the animation.
			if (queuedTrackLineups.Count > 0)
				DequeueAndUseQueuedTrackLineup();
		}

		private void SetTrack(QueuedTracks queuedTracks,
		                       int trackIndex)
		{
			// Guards against lineup indexes beyond the slot count.
			if (trackIndex >= NumberOfCarouselTracks)
				return;

			CarouselTracks[trackIndex].SetVisibility(queuedTracks.TunedState,
			                                          queuedTracks.TrackLineup.IsEmpty,
			                                          hideTrack && trackIndex != (int) CarouselTrackPosition.Current);

			CarouselTracks[trackIndex].UpdateTrack(GetTrackFromTrackLineup(queuedTracks.TrackLineup, trackIndex));
		}

		private void SetTracksFromQueuedTracks(QueuedTracks queuedTracks)
		{
			for (var i = 0; i < NumberOfCarouselTracks; i++)
				SetTrack(queuedTracks, i);
		}

		private void SwapCarouselTracks()
		{
			// Rotates left and reuses the old first slot: [P, C, N] becomes [C, N, P], with P
			// reset.
			var previousTrack = CarouselTracks[0];
			previousTrack.Reset();

			for (int i = 0; i < NumberOfCarouselTracks - 1; i++)
				CarouselTracks[i] = CarouselTracks[i + 1];

			CarouselTracks[NumberOfCarouselTracks - 1] = previousTrack;
		}

		private void UpdatePlayerLoader()
		{
			if (playerLoader == null)
				return;

			// GONE rather than hidden, so the loader takes no layout space.
			playerLoader.Element.Visibility = showPlayerLoader ? Visibility.VISIBLE : Visibility.GONE;
		}

		#endregion Methods

		#region Inner class

		/// <summary>
		/// A full-width loader whose height is the cover side, aligned to the top on tablets and to
		/// the bottom otherwise. It places a dimmed, rounded background behind a centered spinner.
		/// </summary>
		private class PlayerLoaderImp
		{
			public PlayerLoaderImp(int coverSide)
			{
				container = new UIElementAbsoluteContainer()
				            {
					            WidthMode = SizeMode.MATCH_PARENT,
					            Height = coverSide,
					            VerticalLayoutGravity =
						            DeviceUtils.IsTablet ? LayoutGravity.TOP : LayoutGravity.BOTTOM,
				            };

				background = new UIElement()
				             {
					             HorizontalLayoutGravity = LayoutGravity.CENTER,
					             VerticalLayoutGravity = LayoutGravity.CENTER,
					             BackgroundColor = Colors.BlackAlpha60,
				             };

				container.AddChild(background);

				foreground = new LoaderElement()
				             {
					             HorizontalLayoutGravity = LayoutGravity.CENTER,
					             VerticalLayoutGravity = LayoutGravity.CENTER
				             };

				container.AddChild(foreground);
				// The background is sized only when the spinner's frame changes, so it follows the
				// spinner's measured size.
				foreground.OnFrameDimensionsChange += OnForegroundDimensionsChange;
			}

			public UIElement Element => container;

			private readonly UIElement background;
			private readonly UIElementAbsoluteContainer container;
			private readonly UIElement foreground;

			private void OnForegroundDimensionsChange(object sender, OnFrameChangeEventArgs e)
			{
				int ComputeBackgroundDimension(int foregroundDim)
				{
					// A spinner 50 wide becomes a background 60 wide (×1.2), or 70 wide on Android
					// (×1.4).
					var deviceMultiplier = 1.2f;

					if (DeviceUtils.Platform == Platform.ANDROID)
						deviceMultiplier = 1.4f;

					return (int) Math.Round(foregroundDim * deviceMultiplier);
				}

				var backgroundWidth = ComputeBackgroundDimension(foreground.Width);
				var backgroundHeight = ComputeBackgroundDimension(foreground.Height);

				// The corner radius is a quarter of the smaller side: 60×60 gives 15.
				float cornerRadius = Math.Min(backgroundWidth, backgroundHeight) * 0.25f;

				background.Width = backgroundWidth;
				background.Height = backgroundHeight;
				background.CornerRadius = cornerRadius;
			}
		}

		#endregion Inner class
	}
}
