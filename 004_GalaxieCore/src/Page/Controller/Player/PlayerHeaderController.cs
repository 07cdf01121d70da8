/*
 * Runs the player bar view. It builds on PlayerBaseInfoController by adding cast-state display,
 * minimize/maximize toggling, a channel options menu and like-status refresh for the current
 * track. Initialize assigns the view field before calling the base Initialize, because the
 * overrides below dereference that field. A separate binding reacts to the model's
 * CurrentTimerState to switch between channel and track info. The model, menu helper, cast popup
 * and binding are held by this class's own InstanceHolder, apart from whatever the base class
 * holds.
 */
using System;
using System.ComponentModel;
using Communication.Galaxie;
using Galaxie.Core.Constant;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Component;
using Galaxie.Core.Page.Model.Player;
using Galaxie.Core.Page.View.Player;
using Galaxie.Core.Service;
using Stingray.Chromecast.Context;
using Stingray.UI.Device;
using Stingray.UI.Menu;
using Stingray.UI.Utils;
using Stingray.UI.Widget;
using Binding = Stingray.UI.Utils.Binding;
using TunedState = Galaxie.Core.Service.TunedState;

namespace Galaxie.Core.Page.Controller.Player
{
	internal class PlayerHeaderController : PlayerBaseInfoController, IPlayerHeaderController
	{
		private readonly ICastDevicesPopup castDevicesPopup;
		private readonly IContextualMenuHelper contextualMenuHelper;
		private readonly InstanceHolder instanceHolder;
		private readonly IPlayerHeaderModel model;
		private Binding? binding;
		private IPlayerBarView? view;


		public PlayerHeaderController(IPlayerHeaderModel model, IContextualMenuHelper contextualMenuHelper,
			ICastDevicesPopup castDevicesPopup) : base(model)
		{
			instanceHolder = new InstanceHolder();
			this.model = instanceHolder.Hold(model);
			this.contextualMenuHelper = instanceHolder.Hold(contextualMenuHelper);
			this.castDevicesPopup = instanceHolder.Hold(castDevicesPopup);
		}


		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}


		public void Initialize(IPlayerBarView barView)
		{
			view = barView;
			base.Initialize(barView);
			// Applies the current display state once, so the view matches the model before any
			// change event arrives.
			PlayerDisplayStateChanged(model.PlayerDisplayState);
		}


		public void UpdateCastState(CastState castState)
		{
			view?.UpdateCastState(castState);
		}


		/// <summary>
		/// Disposes this class's holder, then always hands over to the base class, whatever the
		/// disposing flag.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				instanceHolder.Dispose();
			}

			base.Dispose(disposing);
		}


		protected override void DoBinding()
		{
			base.DoBinding();

			// Dynamic bindings
			binding = new Binding();
			// Every change to CurrentTimerState re-chooses between channel and track info.
			binding.Bind(nameof(IPlayerHeaderModel.CurrentTimerState), OnMinimizedTimer);
			binding.BindingSource = model;
			instanceHolder.Hold(binding);
		}


		/// <summary>
		/// Moves the PropertyChanged subscription from the old track to the new one, so only like
		/// changes on the playing track reach the view. A null new track still updates the text,
		/// and its cover Uri is null.
		/// </summary>
		protected override void OnCurrentTrackUpdated(ITrack? oldTrack, ITrack? newTrack)
		{
			if (oldTrack != null)
			{
				oldTrack.PropertyChanged -= OnTrackPropertyChanged;
			}

			if (newTrack != null)
			{
				newTrack.PropertyChanged += OnTrackPropertyChanged;
			}

			view.UpdateTrackAttributedText(newTrack);
			view.SetTrackCover(GetAlbumCoverUri(newTrack));
		}


		protected override void SetupView()
		{
			base.SetupView();

			// The view's own handler is subscribed straight to the model event; this controller
			// does not go between them.
			model.TunedStateChanged += view.OnTunedStateChanged;
			model.PlayerDisplayStateChanged += PlayerDisplayStateChanged;

			view.SetMinimizeMaximizeButtonClickAction(MinimizeMaximizeButtonPressed);
			// Only a TabletMiniPlayerView takes the channel click action; other bar views are left
			// without one.
			SetChannelClickAction(ChannelButtonPressed);

			// Cast Button callback
			view.CastButtonAction = castDevicesPopup.ShowPopup;
		}


		/// <summary>
		/// Returns the Uri of the album cover stored under
		/// DataOption.MobileMediumSquareBlurMax1024. Returns null when there is no track or no
		/// cover under that key.
		/// </summary>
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


		private void MinimizeMaximizeButtonPressed()
		{
			// Minimized becomes FullScreen; any other state becomes Minimized.
			model.PlayerDisplayState = model.PlayerDisplayState == PlayerDisplayState.Minimized
				? PlayerDisplayState.FullScreen
				: PlayerDisplayState.Minimized;
		}


		private void OnMinimizedTimer()
		{
			// Channel info is shown only for DisplayChannelName. Every other timer state shows
			// track info.
			var displayChannelInfo = model.CurrentTimerState == NowPlayingTimerState.DisplayChannelName;

			view.ShowChannelOrTrackInfo(displayChannelInfo);
		}


		private void OnTrackPropertyChanged(object? sender, PropertyChangedEventArgs e)
		{
			if (sender is not ITrack track)
			{
				return;
			}

			// Only the track's or artist's like status refreshes the view; all other property
			// changes are ignored.
			if (e.PropertyName == nameof(ILikeable.LikeStatus) ||
			    e.PropertyName == nameof(ITrack.ArtistDisplayLikeStatus))
			{
				view.UpdateCurrentLikeStatus(track);
			}
		}


		private void PlayerDisplayStateChanged(PlayerDisplayState playerDisplayState)
		{
			// Display states other than Minimized and FullScreen leave the view as it is.
			switch (playerDisplayState)
			{
				case PlayerDisplayState.Minimized:
					view.SetMinimizedStatus();
					break;
				case PlayerDisplayState.FullScreen:
					view.SetMaximizedStatus();
					break;
			}
		}


		private void SetChannelClickAction(Action<IUIElement> clickAction)
		{
			if (view is TabletMiniPlayerView tabletMiniPlayerView)
			{
				tabletMiniPlayerView.SetChannelClickAction(clickAction);
			}
		}
	}
}
