using System;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Service;

namespace Galaxie.Core.Page.Model.Player
{
	/// <summary>
	/// Restores the player once the home page enables it: the last tuned channel is loaded, and
	/// played at once when the profile's start-up setting is "playLast". While profile-change
	/// detection is on, switching to another profile tunes the player out.
	/// </summary>
	internal class AutoplayManager : IAutoplayManager, IDisposable
	{
		public const string START_UP_SETTING = "startUp";
		public const string PLAY_LAST = "playLast";

		private readonly IAppSettings appSettings;
		private readonly ILineupManager lineupManager;
		private readonly IPlayerCommands playerCommands;
		private readonly IPlayerTuner playerTuner;
		private readonly IProfileManager profileManager;
		private bool enablePlayer;
		private string knownProfileId;

		public AutoplayManager(IAppSettings appSettings, ILineupManager lineupManager, IPlayerTuner playerTuner,
			IPlayerCommands playerCommands, IProfileManager profileManager)
		{
			this.appSettings = appSettings ?? throw new ArgumentNullException(nameof(appSettings));
			this.lineupManager = lineupManager ?? throw new ArgumentNullException(nameof(lineupManager));
			this.playerTuner = playerTuner ?? throw new ArgumentNullException(nameof(playerTuner));
			this.playerCommands = playerCommands ?? throw new ArgumentNullException(nameof(playerCommands));
			this.profileManager = profileManager ?? throw new ArgumentNullException(nameof(profileManager));
			profileManager.OnBusyChanged += OnProfilesChanged;
		}

		public bool EnablePlayer
		{
			get => enablePlayer;
			set
			{
				bool wasEnabled = enablePlayer;
				enablePlayer = value;
				if (value && !wasEnabled)
					LoadLastChannel();
			}
		}

		public bool EnableProfileChangeDetection { get; set; }

		public void Dispose()
		{
			profileManager.OnBusyChanged -= OnProfilesChanged;
		}

		private string CurrentProfileId => profileManager.Profiles?.CurrentProfile?.Id;

		/// <summary>
		/// Nothing is loaded over a channel already in the player.
		/// </summary>
		private void LoadLastChannel()
		{
			knownProfileId = CurrentProfileId;
			var channelId = appSettings.LastTunedChannelId;
			if (lineupManager.TunedChannel != null || string.IsNullOrEmpty(channelId))
				return;
			var settings = profileManager.Profiles?.CurrentProfile?.UserSettings;
			bool autoPlay = settings != null && settings.TryGetValue(START_UP_SETTING, out var startUp) && startUp == PLAY_LAST;
			_ = playerTuner.LoadSavedChannel(channelId, channelId, autoPlay);
		}

		private void OnProfilesChanged()
		{
			if (profileManager.IsBusy)
				return;
			var profileId = CurrentProfileId;
			if (EnableProfileChangeDetection && knownProfileId != null && profileId != knownProfileId)
				playerCommands.TuneOut();
			knownProfileId = profileId;
		}
	}
}
