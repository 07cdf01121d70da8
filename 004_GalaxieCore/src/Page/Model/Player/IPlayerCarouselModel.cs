/*
 * Carousel model that adds track lineup, tuned state, loading status and next-track visibility to
 * the base player info, with events for tuned state and queued tracks.
 */
using System;
using Communication.Segment.SegmentLogs;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Service;

namespace Galaxie.Core.Page.Model.Player
{
	public interface IPlayerCarouselModel : IPlayerBaseInfoModel
	{
		bool CanSeeNextTrack { get; }

		LoadingStatus PlayerLoadingStatus { get; }

		TrackLineup TrackLineup { get; }

		TunedState TunedState { get; }

		event Action<TunedState> TunedStateChanged;

		event Action<QueuedTracks> UpdateQueuedTracks;

		/// <summary>
		/// Takes the lineup and tuned state as arguments instead of reading the model's own
		/// properties, so a caller can build queued tracks for any state.
		/// </summary>
		QueuedTracks CreateQueuedTracks(TrackLineup trackLineup, TunedState tunedState, bool isAnimated);

		bool Skip(SkipReason reason);
	}
}
