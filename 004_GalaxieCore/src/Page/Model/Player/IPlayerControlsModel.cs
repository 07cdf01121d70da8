/*
 * Controls model for the player UI, exposing button states, skip count, smart tuner display state
 * and current channel position, plus play, stop, skip, smart tune, share, artist lookup and
 * like-menu calls.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using System.ComponentModel;
using Communication.Galaxie.Model;
using Communication.Segment.SegmentLogs;
using Galaxie.Core.Constant;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Service;
using Stingray.UI.Menu;
using Communication.Galaxie;
using Artist = Galaxie.Core.Data.Model.Artist;
using Channel = Galaxie.Core.Data.Model.Channel;

namespace Galaxie.Core.Page.Model.Player
{
	public interface IPlayerControlsModel : INotifyPropertyChanged
	{
		ButtonState CanShare { get; }

		ButtonState CanSkip { get; }

		ButtonState CanSmartTune { get; }

		Channel Channel { get; }

		int CurrentChannelPosition { get; }

		ITrack CurrentTrack { get; }

		AccountFeatureState FeaturesState { get; }

		ButtonState LikeButtonState { get; }

		int NbrAvailableSkip { get; }

		PlayButtonState PlayButtonState { get; }

		/// <summary>
		/// Unlike the other state properties here, SmartTunerDisplayState is settable.
		/// </summary>
		SmartTunerDisplayState SmartTunerDisplayState { get; set; }

		IImmutableList<Artist> GetArtists();

		/// <summary>
		/// Builds the like menu items for a popup placed at the given anchor.
		/// </summary>
		IList<PopupMenuItem> GetOverlayPlayerLikeMenuOptions(IAnchor anchor);

		void NavigateToFineTuneInChannelInfo();

		void Play();

		void ShareToExternalApps();

		bool Skip(SkipReason reason);

		void SmartTune();

		void Stop();
	}
}
