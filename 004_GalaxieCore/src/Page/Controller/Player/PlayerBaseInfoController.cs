/*
 * Keeps a player info view in step with a player model. Initialize stores the view, runs
 * SetupView, then DoBinding, which maps model property names to handlers and holds the binding in
 * the instance holder. When the channel or current track changes, its handler moves the
 * PropertyChanged subscription from the old object to the new one. Later edits to that object's
 * like status, name, number, smart state or icons then reach the view. Subclasses respond to track
 * changes through OnCurrentTrackUpdated.
 */
using System;
using System.ComponentModel;
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Model.Player;
using Galaxie.Core.Page.View.Player;
using Stingray.UI.Utils;
using Channel = Galaxie.Core.Data.Model.Channel;

namespace Galaxie.Core.Page.Controller.Player
{
	abstract class PlayerBaseInfoController : IPlayerBaseInfoController
	{
		/// <summary>
		/// The view is assigned before SetupView and DoBinding because the bound handlers write to
		/// it.
		/// </summary>
		public void Initialize(IBasePlayerInfoView basePlayerInfoView)
		{
			view = basePlayerInfoView;
			SetupView();
			DoBinding();
		}

		protected PlayerBaseInfoController(IPlayerBaseInfoModel model)
		{
			instanceHolder = new InstanceHolder();
			this.model = instanceHolder.Hold(model);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Only the current channel and track are unsubscribed here; earlier ones were already
				// detached in UpdateChannel and UpdateCurrentTrack.
				if (model.Channel != null)
				{
					model.Channel.PropertyChanged -= OnChannelPropertyChanged;
				}

				if (model.CurrentTrack != null)
				{
					model.CurrentTrack.PropertyChanged -= OnTrackPropertyChanged;
				}
				
				// The holder is disposed only after the unsubscribes, which still read
				// model.Channel and model.CurrentTrack.
				instanceHolder.Dispose();
			}
		}

		protected virtual void DoBinding()
		{
			binding = new Binding();
			binding.Bind<Channel>(nameof(model.Channel), UpdateChannel);
			binding.Bind(nameof(model.CurrentTime), OnUpdateTrackTime);
			binding.Bind(nameof(model.TrackDuration), OnUpdateTrackTime);
			binding.Bind<ITrack>(nameof(model.CurrentTrack), UpdateCurrentTrack);
			binding.BindingSource = model;
			instanceHolder.Hold(binding);
		}

		protected virtual void SetupView()
		{
			
		}

		protected abstract void OnCurrentTrackUpdated(ITrack oldTrack, ITrack newTrack);

		private void OnChannelPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch (e.PropertyName)
			{
				case nameof(Channel.LikeStatus):
				case nameof(Channel.Name):
				case nameof(Channel.Number):
				case nameof(Channel.SmartState):
					view.UpdateChannelAttributedText((Channel)sender);
					break;
				
				case nameof(Channel.Icons):
					UpdateChannelCover();
					break;
			}
		}

		private void OnTrackPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (sender is not ITrack track)
			{
				return;
			}

			if (e.PropertyName == nameof(ITrack.LikeStatus) || e.PropertyName == nameof(ITrack.ArtistDisplayLikeStatus))
			{
				view.UpdateCurrentLikeStatus(track);
			}
		}
		
		private void OnUpdateTrackTime()
		{
			// A zero duration makes the view's duration MaxValue. For example, an HLS channel at 5
			// s gives (MaxValue, MaxValue), an HLS channel at zero gives (Zero, MaxValue), and a
			// non-HLS channel gets (Zero, MaxValue).
			if (model.TrackDuration == TimeSpan.Zero)
			{
				if (model.Channel?.ChannelType == ChannelType.HLS)
				{
					view.SetTrackTime(model.CurrentTime == TimeSpan.Zero ? TimeSpan.Zero : TimeSpan.MaxValue, TimeSpan.MaxValue);
				}
				else
				{
					view.SetTrackTime(TimeSpan.Zero, TimeSpan.MaxValue);	
				}
			}
			else
			{
				view.SetTrackTime( model.CurrentTime, model.TrackDuration);
			}
		}
		
		private void UpdateChannel(Channel oldChannel, Channel newChannel)
		{
			if (oldChannel != null)
			{
				oldChannel.PropertyChanged -= OnChannelPropertyChanged;
			}
			
			// This runs even when newChannel is null, so the cover is reset to null when the
			// channel is cleared.
			UpdateChannelCover();
			
			if (newChannel != null)
			{
				view.UpdateChannelAttributedText(newChannel);
				newChannel.PropertyChanged += OnChannelPropertyChanged;
			}
		}

		private void UpdateChannelCover()
		{
			var channel = model.Channel;
			if (channel?.Icons?.Images != null)
			{
				// Only the custom57 image is used; missing Icons, Images or that key all fall
				// through to a null cover.
				if (channel.Icons.Images.TryGetValue(DataOption.custom57, out var custom57Icon))
				{
					view.SetChannelCover(custom57Icon.Uri);
					return;
				}
			}
			
			view.SetChannelCover(null);
		}

		private void UpdateCurrentTrack(ITrack oldTrack, ITrack newTrack)
		{
			// The old track is detached before the new one is attached, so an earlier track no
			// longer drives the view's like status.
			if (oldTrack != null)
			{
				oldTrack.PropertyChanged -= OnTrackPropertyChanged;
			}
				
			if (newTrack != null)
			{
				newTrack.PropertyChanged += OnTrackPropertyChanged;
			}
			
			OnCurrentTrackUpdated(oldTrack, newTrack);
		}

		private readonly InstanceHolder instanceHolder;
		private readonly IPlayerBaseInfoModel model;
		private Binding binding;
		private IBasePlayerInfoView view;
	}
}
