using System;
using Communication.Segment.SegmentLogs;
using Galaxie.Core.Constant;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Component;
using Galaxie.Core.Page.Model.Player;
using Galaxie.Core.Page.View.Player;
using Galaxie.Core.Service;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Rotation;
using Stingray.UI.Utils;

namespace Galaxie.Core.Page.Controller.Player {
    /// <summary>
    /// Drives the player carousel view from the carousel model. The carousel only pans, flings or
    /// skips in portrait, and never on a TUNER channel.
    /// </summary>
    internal class PlayerCarouselController : PlayerBaseInfoController, IPlayerCarouselController {
        #region Attributes

        private readonly InstanceHolder instanceHolder;
        private readonly IPlayerCarouselModel model;

        private readonly IRotationService rotationService;

        private Binding binding;
        private IPlayerCarouselView view;

        #endregion

        #region Constructors

        public PlayerCarouselController(IPlayerCarouselModel model, IRotationService rotationService) : base(model) {
            this.instanceHolder = new InstanceHolder();
            this.rotationService = this.instanceHolder.Hold(rotationService);
            this.model = this.instanceHolder.Hold(model);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Strictly portrait: 1080x1920 is movable, while 1920x1080 and a square screen are not.
        /// </summary>
        private bool IsMovableCarousel => this.rotationService.DeviceConfig.ScreenWidth < this.rotationService.DeviceConfig.ScreenHeight;

        #endregion

        #region Methods

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void FixChannelCoverPosition() {
            this.view.FixChannelCoverPosition();
        }

        public void HandleHorizontalFling(Point pointDown) {
            // Skip has a side effect, so the && order matters. It runs only on a tuned, non-tuner
            // channel, whatever the orientation. The view snaps back only when the skip is refused
            // and the screen is portrait.
            if (this.model.TunedState == TunedState.Tuned && ((IPlayerBaseInfoModel)this.model).Channel.ChannelType != Communication.Galaxie.ChannelType.TUNER && !this.model.Skip(SkipReason.BACK_BUTTON) && this.IsMovableCarousel) {
                this.view.AnimateToCurrent();
            }
        }

        public void HandleHorizontallyMovingTouchUp(Point pointUp, Point pointDown) {
            if (this.IsMovableCarousel) {
                if (((IPlayerBaseInfoModel)this.model).Channel.ChannelType != Communication.Galaxie.ChannelType.TUNER) {
                    // A leftward drag of at least half the carousel width asks for the next track.
                    // With a 600 px carousel that is 300 px or more. Shorter drags, rightward
                    // drags, or a hidden next track snap back.
                    if (this.model.CanSeeNextTrack && pointDown.X - pointUp.X >= this.view.CarouselWidth / 2.0) {
                        // When the skip is accepted, no snap-back is requested here.
                        if (!this.model.Skip(SkipReason.FORWARD_BUTTON)) {
                            this.view.AnimateToCurrent();
                        }
                    }
                    else {
                        this.view.AnimateToCurrent();
                    }
                }
            }
        }

        public void HandleHorizontalPan(Point delta, Point pointDown) {
            if (this.model.TunedState == TunedState.Tuned && this.IsMovableCarousel && this.model.CanSeeNextTrack && ((IPlayerBaseInfoModel)this.model).Channel.ChannelType != Communication.Galaxie.ChannelType.TUNER) {
                this.view.HandleHorizontalPan(delta);
            }
        }

        public void Initialize(IPlayerCarouselView carouselView, Action toggleOverlay, Action toggleOverlayWithButton) {
            this.view = carouselView;

            Initialize(carouselView);

            this.view.ToggleOverlayAutomatic = toggleOverlay;
            this.view.ToggleOverlayButton = toggleOverlayWithButton;
        }

        /// <summary>
        /// A missing current track counts as not an ad.
        /// </summary>
        public bool IsCurrentTrackAnAd() {
            return ((IPlayerBaseInfoModel)this.model).CurrentTrack != null && ((IPlayerBaseInfoModel)this.model).CurrentTrack.IsAds;
        }

        public bool IsInCarousel(Point point) {
            return IsPointInsideRectangle(point, this.view.GetCarouselRectangle());
        }

        public bool IsInChannelCover(Point point) {
            return IsPointInsideRectangle(point, this.view.GetChannelCoverRectangle());
        }

        public void SetCurrentTrackDurationVisibility(bool visible) {
            this.view.SetCurrentTrackDurationVisibility(visible ? Visibility.VISIBLE : Visibility.INVISIBLE);
        }

        /// <summary>
        /// Unsubscribes the two events SetupView subscribed to, before the held model, rotation
        /// service and binding are released.
        /// </summary>
        protected override void Dispose(bool disposing) {
            base.Dispose(disposing);

            if (disposing) {
                this.model.TunedStateChanged -= OnTunedStateChanged;
                this.model.UpdateQueuedTracks -= UpdateQueuedTracks;

                this.instanceHolder.Dispose();
            }
        }

        protected override void DoBinding() {
            base.DoBinding();

            this.binding = new Binding();

            this.binding.Bind(nameof(this.model.CanSeeNextTrack), OnCanSeeNextTrackChanged);
            this.binding.Bind(nameof(this.model.PlayerLoadingStatus), OnPlayerLoadingStatusChanged);

            this.binding.BindingSource = this.model;
            this.instanceHolder.Hold(this.binding);
        }

        /// <summary>
        /// Track changes get no handling here; carousel content arrives through UpdateQueuedTracks.
        /// </summary>
        protected override void OnCurrentTrackUpdated(ITrack oldTrack, ITrack newTrack) {
        }

        protected override void SetupView() {
            base.SetupView();

            // Fills the carousel from the current lineup before subscribing, so the first update
            // does not wait for a model event.
            UpdateQueuedTracks(this.model.CreateQueuedTracks(this.model.TrackLineup, this.model.TunedState, false));

            this.model.TunedStateChanged += OnTunedStateChanged;
            this.model.UpdateQueuedTracks += UpdateQueuedTracks;

            // The current state is replayed because the event only reports changes. NotTuned is
            // not replayed, so the stopped container and tracks are left as the view has them.
            if (this.model.TunedState != TunedState.NotTuned) {
                OnTunedStateChanged(this.model.TunedState);
            }
        }

        private bool IsPointInsideRectangle(Point point, Rectangle rectangle) {
            return AreaExtensions.IsPointInside(rectangle, point);
        }

        private void OnCanSeeNextTrackChanged() {
            this.view.SetHideTrack(!this.model.CanSeeNextTrack, this.model.TunedState, this.model.TrackLineup);
        }

        private void OnPlayerLoadingStatusChanged() {
            this.view.ShowPlayerLoader(this.model.PlayerLoadingStatus == LoadingStatus.Loading);
        }

        private void OnTunedStateChanged(TunedState tunedState) {
            this.view.SetPlaybackStoppedContainerVisibility(tunedState == TunedState.NotTuned ? Visibility.VISIBLE : Visibility.INVISIBLE);
            // Channel may be null here, and a null channel counts as not a tuner. The animation is
            // on only while Tuned.
            this.view.EnableCoverOverlayAnimation(((IPlayerBaseInfoModel)this.model).Channel?.ChannelType != Communication.Galaxie.ChannelType.TUNER && tunedState == TunedState.Tuned);

            // Every state other than Tuned clears the tracks.
            if (tunedState != TunedState.Tuned) {
                this.view.ResetTracks(tunedState);
            }
        }

        private void UpdateQueuedTracks(QueuedTracks queuedTracks) {
            this.view.UpdateCarousel(queuedTracks);
        }

        #endregion
    }
}
