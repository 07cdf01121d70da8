/*
 * Exposes the tuned channel, current track, playback time and track duration, read live from a
 * lineup manager and a player info. It raises its own property-change events when the matching
 * source properties change. Subclasses pass both sources to the constructor, which subscribes
 * right away. Dispose(true) removes those subscriptions, so an instance keeps receiving source
 * events until it is disposed.
 */
using System;
using System.ComponentModel;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Service;
using Stingray.UI.Utils;

namespace Galaxie.Core.Page.Model.Player
{
	/// <summary>
	/// Base of the player part models: the tuned channel, the current track and its time, taken
	/// from the lineup and the player info, with their changes passed on.
	/// </summary>
	public abstract class PlayerBaseInfoModel : NotifyProperty, IPlayerBaseInfoModel
	{
		private readonly ILineupManager baseLineupManager;
		private readonly IPlayerInfo basePlayerInfo;

		protected PlayerBaseInfoModel(ILineupManager lineupManager, IPlayerInfo playerInfo)
		{
			// Both sources are null-checked before the subscriptions below, which would otherwise
			// throw a null reference exception.
			baseLineupManager = lineupManager ?? throw new ArgumentNullException(nameof(lineupManager));
			basePlayerInfo = playerInfo ?? throw new ArgumentNullException(nameof(playerInfo));
			baseLineupManager.PropertyChanged += OnLineupPropertyChanged;
			basePlayerInfo.PropertyChanged += OnPlayerInfoPropertyChanged;
		}

		public Channel Channel => baseLineupManager.TunedChannel;

		public TimeSpan CurrentTime => basePlayerInfo.CurrentTime;

		public ITrack CurrentTrack => baseLineupManager.CurrentTrack;

		public TimeSpan TrackDuration => basePlayerInfo.CurrentDuration;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				baseLineupManager.PropertyChanged -= OnLineupPropertyChanged;
				basePlayerInfo.PropertyChanged -= OnPlayerInfoPropertyChanged;
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Source names are mapped to this model's names: TunedChannel becomes Channel, and
		/// CurrentTrack keeps its name. Any other lineup property raises nothing.
		/// </summary>
		private void OnLineupPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof(ILineupManager.TunedChannel))
				NotifyPropertyChanged(nameof(Channel));
			else if (e.PropertyName == nameof(ILineupManager.CurrentTrack))
				NotifyPropertyChanged(nameof(CurrentTrack));
		}

		/// <summary>
		/// CurrentDuration is renamed to TrackDuration, and CurrentTime keeps its name. Any other
		/// player info property raises nothing.
		/// </summary>
		private void OnPlayerInfoPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof(IPlayerInfo.CurrentTime))
				NotifyPropertyChanged(nameof(CurrentTime));
			else if (e.PropertyName == nameof(IPlayerInfo.CurrentDuration))
				NotifyPropertyChanged(nameof(TrackDuration));
		}
	}
}
