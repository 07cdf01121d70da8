/*
 * Keeps the smart tuner's channel list, the current position in that list and its display
 * settings, and raises property-change notifications for observers. SetSmartTunerSeed empties the
 * list, hands the seed to the channel fetcher and awaits the fetched list. It then stores the
 * list, resets the position to zero and saves the seed to the current profile.
 * GetNextSmartTunerChannel reads the channel after the current position and wraps to the start
 * past the end. The tip and display flags are read from app settings and stored back when written.
 * SmartTune only raises OnSmartTune for subscribers to act on.
 */
using Galaxie.Core.Data.Model;
using Galaxie.Core.ServerLogs;
using Galaxie.Core.Page.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Collections.Immutable;
using System.Threading.Tasks;
using Stingray.UI.Logging;
using Stingray.UI.Utils;

namespace Galaxie.Core.Service
{
    public class SmartTunerManager : NotifyProperty, ISmartTunerManager, INotifyPropertyChanged
    {
        private readonly IAppSettings appSettings;
        private readonly IProfileManager profileManager;
        private readonly ISmartTunerChannelsFetcher smartTunerChannelsFetcher;
        private int currentChannelPosition;

        /// <summary>
        /// Starts with an empty delegate so SmartTune can invoke it without a null check when
        /// nobody has subscribed.
        /// </summary>
        public event Action<Channel, bool> OnSmartTune = delegate { };

        public SmartTunerManager(IAppSettings appSettings, ISmartTunerChannelsFetcher smartTunerChannelsFetcher, IProfileManager profileManager)
        {
            this.appSettings = appSettings ?? throw new ArgumentNullException(nameof(appSettings));
            this.smartTunerChannelsFetcher = smartTunerChannelsFetcher ?? throw new ArgumentNullException(nameof(smartTunerChannelsFetcher));
            this.profileManager = profileManager ?? throw new ArgumentNullException(nameof(profileManager));
        }

        public int CurrentChannelPosition
        {
            get => currentChannelPosition;
            set
            {
                // Assigning the same position raises no PropertyChanged.
                if (value.Equals(currentChannelPosition))
                {
                    return;
                }

                currentChannelPosition = value;
                NotifyPropertyChanged(nameof(CurrentChannelPosition));
            }
        }

        private SmartTunerDisplayState displayState;
        public SmartTunerDisplayState DisplayState
        {
            get => displayState;
            set
            {
                if (value == displayState) return;
                displayState = value;
                NotifyPropertyChanged(nameof(DisplayState));
            }
        }

        public bool ShowSmartTunerTip
        {
            get => appSettings.ShowSmartTunerTip;
            set
            {
                // Settings are stored and PropertyChanged is raised only when the value actually
                // changes.
                if (value == appSettings.ShowSmartTunerTip) return;
                appSettings.ShowSmartTunerTip = value;
                appSettings.StoreSettings();
                NotifyPropertyChanged(nameof(ShowSmartTunerTip));
            }
        }

        public string SmartTunerSeed => smartTunerChannelsFetcher.SeedChannelId;

        ImmutableList<Channel> immutableSmartTunerChannels;
        public ImmutableList<Channel> SmartTunerChannels
        {
            get => immutableSmartTunerChannels;
            set
            {
                // The setter returns early only when the very same list instance is assigned. Any
                // other instance, even one with the same channel Ids in the same order, replaces
                // the stored list and raises PropertyChanged.
                var isequals = (immutableSmartTunerChannels == value);
                if(immutableSmartTunerChannels != value && null != immutableSmartTunerChannels && null != value 
                   && immutableSmartTunerChannels.Count == value.Count 
                   && immutableSmartTunerChannels.Where((channel,i) => !Equals(channel.Id,value[i].Id)).Any())
                {
                    isequals = false;
                }
                
                if (isequals)
                {
                    return;
                }

                immutableSmartTunerChannels = value;
                NotifyPropertyChanged(nameof(SmartTunerChannels));
            }
        }

        public bool SetCurrentPositionToChannel(string channelID)
        {
            for (var i = 0; i < SmartTunerChannels.Count; i++)
            {
                // Ids are compared by string equality, so the first match wins when Ids repeat.
                // The position is left unchanged when nothing matches.
                if (SmartTunerChannels[i].Id != channelID)
                {
                    continue;
                }
                CurrentChannelPosition = i;
                return true;
            }

            return false;
        }

        public bool SmartTunerDisplay
        {
            get => appSettings.SmartTunerDisplay;
            // Unlike ShowSmartTunerTip, this stores settings on every assignment and raises no
            // PropertyChanged.
            set
            {
                appSettings.SmartTunerDisplay = value;
                appSettings.StoreSettings();
            }
        }

        public Channel GetNextSmartTunerChannel()
        {
            // With five channels and the position at 4, this asks for position 5, which wraps to
            // the first channel.
            return GetSmartTunerChannelAtPosition(CurrentChannelPosition + 1);
        }

        public Channel GetSmartTunerChannelAtPosition(int position)
        {
            // Returns null when the list is null or empty.
            if (SmartTunerChannels?.Count > 0)
            {
                var pos = position >= SmartTunerChannels.Count ? 0 : position;
                return SmartTunerChannels[pos];
            }
            return null;
        }


        public async Task<bool> SetSmartTunerSeed(string seedChannelId)
        {
            // Emptying the list first means observers see no channels while the fetch for the new
            // seed runs.
            SmartTunerChannels = new List<Channel>().ToImmutableList();
            smartTunerChannelsFetcher.SeedChannelId = seedChannelId;
            var smartTunerChannelsTask = smartTunerChannelsFetcher.GetSmartTunerChannels();

            ImmutableList<Channel> channelsResult = null;
            try
            {
                channelsResult = await smartTunerChannelsTask;
            }
            catch (Exception)
            {
                // A cancelled task also lands here but is not faulted, so only a faulted fetch is
                // logged. In both cases the list is emptied and the position is reset.
                if (smartTunerChannelsTask.IsFaulted)
                {
                    Logs.Warning($"LoadFetchSmartTunerChannels : Couldn't fetch smart channels for seedChannelId {seedChannelId}", "galaxie_ui");
                }
                SmartTunerChannels = new List<Channel>().ToImmutableList();
                CurrentChannelPosition = 0;
                return false;
            }

            if (smartTunerChannelsTask.Status == TaskStatus.RanToCompletion)
            {
                SmartTunerChannels = channelsResult;
                CurrentChannelPosition = 0;
                // Records the seed in the current profile under "lastSeedChannel", and only after
                // a successful fetch.
                profileManager.UpdateProfile(profileManager.Profiles.CurrentProfile.Id,
                    new Dictionary<string, string> {{"lastSeedChannel", seedChannelId}});
                return true;
            }
            return false;
        }

        public void SmartTune(Channel channel, bool usedButton)
        {
            OnSmartTune(channel, usedButton);
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                immutableSmartTunerChannels?.Clear();
            }
            base.Dispose(disposing);
        }
    }
}
