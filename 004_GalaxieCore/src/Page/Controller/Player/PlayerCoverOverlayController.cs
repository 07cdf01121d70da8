/*
 * Runs the cover overlay on the player. It turns the view's button presses into popup menus or
 * sleep-timer navigation, and changes which overlay buttons are visible when the tuned state
 * changes. Initialize must run before ToggleOverlay: it stores the view, subscribes to the model's
 * TunedStateChanged and the view's OnCommand events, and builds the binding. On Samsung builds,
 * each change to the sleep-timer remaining time posts a view update to the UI thread queue. The
 * pending update is remembered so that Dispose can cancel it.
 */
using System;
using System.Linq;
using Galaxie.Core.Constant;
using Galaxie.Core.Page.Model.Player;
using Galaxie.Core.Page.View.Player;
using Galaxie.Core.Resources;
using Galaxie.Core.Service;
using Galaxie.Core.Setup;
using Stingray.UI.Menu;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Binding = Stingray.UI.Utils.Binding;

namespace Galaxie.Core.Page.Controller.Player
{
	internal class PlayerCoverOverlayController : IPlayerCoverOverlayController
	{
		private readonly IContextualMenuHelper contextualMenuHelper;
		private readonly InstanceHolder instanceHolder;
		private readonly IPlayerCoverOverlayModel model;
		private readonly IUIThreadQueue uiThread;
		private Binding? binding;
		/// <summary>
		/// Holds the delegate most recently posted to uiThread. Each posted method clears it when
		/// it runs, so Dispose only cancels an update that is still waiting.
		/// </summary>
		private Action? currentSleepAction;
		private IPlayerCoverOverlayView view;


		public PlayerCoverOverlayController(
			IPlayerCoverOverlayModel model,
			IContextualMenuHelper contextualMenuHelper,
			IUIThreadQueue uiThread
		)
		{
			instanceHolder = new InstanceHolder();
			this.model = instanceHolder.Hold(model);
			this.contextualMenuHelper = instanceHolder.Hold(contextualMenuHelper);
			this.uiThread = instanceHolder.Hold(uiThread);
		}


		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}


		public void Initialize(IPlayerCoverOverlayView coverOverlayView)
		{
			view = coverOverlayView;

			SetupView();
			DoBinding();
		}


		public void ToggleOverlay(bool showOverlay)
		{
			view.AnimateCoverOverlay(showOverlay);
		}


		/// <summary>
		/// Sets the three visibility flags passed to the view. A Program channel hides all three.
		/// Any state other than Tuned shows only the first. Tuned shows the first two, and shows
		/// the third only when CanShowVIPFeatures is true.
		/// </summary>
		protected virtual void UpdateOverlayContent()
		{
			// If it's a program then hide all buttons
			if (model.TunedChannel?.ChannelType == Communication.Galaxie.ChannelType.Program)
			{
				view.ChangeButtonsVisibility(false, false, false);
			}
			else if (model.TunedState != TunedState.Tuned)
			{
				view.ChangeButtonsVisibility(true, false, false);
			}
			else
			{
				view.ChangeButtonsVisibility(true, true, model.CanShowVIPFeatures);
			}
		}


		/// <summary>
		/// Called with false, it returns at once and touches nothing.
		/// </summary>
		protected void Dispose(bool disposing)
		{
			if (!disposing)
			{
				return;
			}

			// Dispose of controller
			instanceHolder.Dispose();

			// Cancel current sleep timer update action if enqueued
			if (currentSleepAction != null)
			{
				uiThread.Cancel(currentSleepAction);
			}
		}


		/// <summary>
		/// Only Samsung builds register a property on this binding. Other brands get a binding with
		/// a source but no handlers.
		/// </summary>
		protected void DoBinding()
		{
			binding = new Binding();

			// Samsung
			if (AppInformation.Brand == Communication.Galaxie.AppBrand.Samsung)
			{
				binding.Bind(nameof(IPlayerCoverOverlayModel.SleepTimerRemainingTime),
					UpdateSleepTimerRemainingTime);
			}

			binding.BindingSource = model;
			instanceHolder.Hold(binding);
		}


		protected void SetupView()
		{
			model.TunedStateChanged += OnTunedStateChanged;

			view.OnCommand += delegate(CoverButtonPress action, IAnchor anchor)
			{
				OnCommand(action, anchor);
			};
		}


		/// <summary>
		/// Shows no menu when the model gives no menu options or no artists. With several artists,
		/// the header is the generic SelectArtist text. With exactly one artist, the header carries
		/// that artist's name and like status.
		/// </summary>
		private void ArtistButtonPressed(IAnchor anchor)
		{
			var menuItems = model.GetOverlayArtistListMenuOptions(anchor);
			if (menuItems == null)
			{
				return;
			}

			var artists = model.GetArtists();
			if (artists == null || artists.Count <= 0)
			{
				return;
			}

			if (artists.Count > 1)
			{
				contextualMenuHelper.ShowGenericPopupMenuWithHeader(menuItems, Strings.SelectArtist, anchor);
			}
			else
			{
				contextualMenuHelper.ShowGenericPopupMenuWithLikeableHeader(
					menuItems,
					artists.First().Name,
					artists.First().LikeStatus, anchor);
			}
		}


		private void ChannelButtonPressed(IAnchor anchor)
		{
			var menuItems = model.GetOverlayChannelInfoMenuOptions();
			contextualMenuHelper.OnChannelOptionButtonClicked(menuItems, model.TunedChannel, anchor);
		}


		private void ClockButtonPressed()
		{
			// We are only dealing with the samsung case here. The user cannot access this control in the mobile version.
			if (AppInformation.Brand == Communication.Galaxie.AppBrand.Samsung)
			{
				model.NavigateToSleepTimer();
			}
		}


		private void OnCommand(CoverButtonPress action, IAnchor anchor)
		{
			switch (action)
			{
				case CoverButtonPress.Artist:
					ArtistButtonPressed(anchor);
					break;
				case CoverButtonPress.Track:
					TrackButtonPressed(anchor);
					break;
				case CoverButtonPress.Channel:
					ChannelButtonPressed(anchor);
					break;
				case CoverButtonPress.Clock:
					ClockButtonPressed();
					break;
				default:
					// Any button value outside the four handled cases throws.
					throw new ArgumentOutOfRangeException("action", action, null);
			}
		}


		private void OnTunedStateChanged(TunedState tunedState)
		{
			UpdateOverlayContent();
		}


		private void ResetViewTimer()
		{
			currentSleepAction = null;
			view.ResetSleepTimer();
		}


		private void TrackButtonPressed(IAnchor anchor)
		{
			var menuItems = model.GetOverlayTrackInfoMenuOptions();
			if (menuItems == null)
			{
				return;
			}

			// The header shows the current track's title and like status.
			contextualMenuHelper.ShowGenericPopupMenuWithLikeableHeader(menuItems, model.CurrentTrack.Title,
				model.CurrentTrack.LikeStatus, anchor);
		}


		/// <summary>
		/// Stores the action before posting it, so Dispose can cancel it while it waits in the
		/// queue. A Stopped timer posts the reset; any other state posts a refresh of the remaining
		/// time.
		/// </summary>
		private void UpdateSleepTimerRemainingTime()
		{
			if (model.SleepTimerState == TimerState.Stopped)
			{
				currentSleepAction = ResetViewTimer;
				uiThread.Post(ResetViewTimer);
			}
			else
			{
				currentSleepAction = UpdateViewTimer;
				uiThread.Post(UpdateViewTimer);
			}
		}


		private void UpdateViewTimer()
		{
			currentSleepAction = null;
			// Reads the remaining time when the action runs on the UI thread, not when the change
			// was notified, so the view gets the latest value.
			var timer = model.SleepTimerRemainingTime;
			view.UpdateSleepTimer(timer);
		}
	}
}
