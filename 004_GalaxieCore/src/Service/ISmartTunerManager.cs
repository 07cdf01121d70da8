/*
 * Declares the smart tuner state a UI can bind to: a seed id, a channel list, a current position,
 * display flags and a display state, with INotifyPropertyChanged for change notice. The
 * OnSmartTune event carries a Channel and a bool, matching the parameters of SmartTune.
 */
using System;
using System.Collections.Immutable;
using System.ComponentModel;
using System.Threading.Tasks;
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Service
{
	/// <summary>
	/// Hidden and Visible are aliases with the same values as Collapsed (0) and Expanded (1). A
	/// switch over this enum therefore has only two distinct cases and cannot list both names of
	/// one value.
	/// </summary>
	public enum SmartTunerDisplayState
	{
		Collapsed,
		Hidden = Collapsed,
		Expanded,
		Visible = Expanded
	}
	
	public interface ISmartTunerManager : INotifyPropertyChanged
	{
		string SmartTunerSeed { get; }
		int CurrentChannelPosition { get; set; }
		SmartTunerDisplayState DisplayState { get; set; }
		bool ShowSmartTunerTip { get; set; }
		ImmutableList<Channel> SmartTunerChannels { get; set; }
		bool SmartTunerDisplay { get; set; }

		event Action<Channel, bool> OnSmartTune;
		
		Channel GetNextSmartTunerChannel();
		Channel GetSmartTunerChannelAtPosition(int position);
		bool SetCurrentPositionToChannel(string channelID);
		Task<bool> SetSmartTunerSeed(string seedChannelId);
		void SmartTune(Channel channel, bool usedButton);
	}
}
