/*
 * Command surface for playback: play, stop, skip, smart tune, retune, tune out, reset and liking
 * the current track. Button states, feature state and skip count are exposed as properties with
 * change notification.
 */
using System;
using System.ComponentModel;
using Communication.Galaxie.Model;
using Communication.Segment.SegmentLogs;
using Galaxie.Core.Constant;
using Galaxie.Core.Data.Model;
using Communication.Galaxie;
using Channel = Galaxie.Core.Data.Model.Channel;

namespace Galaxie.Core.Page.Model.Player
{
	public interface IPlayerCommands : INotifyPropertyChanged
	{
		ButtonState CanShare { get; }

		ButtonState CanSkip { get; }

		ButtonState CanSmartTune { get; }

		Channel Channel { get; }

		ITrack CurrentTrack { get; }

		AccountFeatureState FeaturesState { get; }

		ButtonState LikeButtonState { get; }

		int NbrAvailableSkip { get; }

		PlayButtonState PlayButtonState { get; }

		bool TestAutoSkipEnabled { get; set; }

		int TestAutoSkipTimeValue { get; set; }

		/// <summary>
		/// Errors from getting a channel are reported through this event rather than through a
		/// return value.
		/// </summary>
		event Action<Error> OnGetChannelError;

		void CurrentTrackSetLikeStatus(LikeStatus likeStatus);

		/// <summary>
		/// Play and Skip return a bool, while the other commands return nothing.
		/// </summary>
		bool Play();

		void Reset();

		void ReTune();

		bool Skip(SkipReason reason);

		void SmartTune();

		void Stop();

		void StopWithoutNewPlaySession();

		void TuneOut();
	}
}
