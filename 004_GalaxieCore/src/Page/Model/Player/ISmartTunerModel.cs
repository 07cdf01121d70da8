/*
 * Smart tuner model exposing an immutable channel list, the current position and tip and display
 * state, with logging calls and tuning to a list position.
 */
using System.Collections.Immutable;
using System.ComponentModel;
using Communication.Segment.SegmentLogs;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Service;

namespace Galaxie.Core.Page.Model.Player
{
	public interface ISmartTunerModel : INotifyPropertyChanged
	{
		int CurrentChannelPosition { get; }

		ImmutableList<Channel> SmartTunerChannels { get; }

		bool ShowSmartTunerTip { get; set; }

		/// <summary>
		/// Write-only property: it declares a setter and no getter.
		/// </summary>
		bool SmartTunerDisplay { set; }

		SmartTunerDisplayState SmartTunerDisplayState { get; set; }

		void LogSmartTunerInfoGotIt();

		void LogSmartTunerInfoToggleShowInfo(bool show);

		/// <summary>
		/// toIndex is a position in SmartTunerChannels; from names the source of the change.
		/// </summary>
		void SmartTuneChannelAtPosition(int toIndex, SmartTunerOverlayChannelChangeFrom from);
	}
}
