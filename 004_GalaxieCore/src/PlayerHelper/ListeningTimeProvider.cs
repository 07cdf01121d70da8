/*
 * Keeps a running total of listening time that starts from a JSON value stored in user preferences
 * and is written back at most once every five minutes. IncrementListeningTime first raises
 * OnListeningTimeIncremented with the raw increment. It then adds the increment to the total,
 * which raises PropertyChanged when the value actually changes, and finally checks whether enough
 * clock time has passed to save.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Newtonsoft.Json;
using Stingray.UI.Core.API.Utils;
using Stingray.UI.Core.API.Utils.Time;
using Stingray.UI.Utils;

namespace Galaxie.Core.PlayerHelper
{
    public class ListeningTimeProvider : IListeningTimeProvider, INotifyPropertyChanged
    {
        private readonly ISystemTimeProvider timeProvider;
        private readonly IUserPreference userPreference;
        private DateTime lastListeningTimeSaved;

        private TimeSpan listeningTime;

        public ListeningTimeProvider(ISystemTimeProvider timeProvider, IUserPreference userPreference)
        {
            this.timeProvider = timeProvider ?? throw new ArgumentNullException(nameof(timeProvider));
            this.userPreference = userPreference ?? throw new ArgumentNullException(nameof(userPreference));

            // The save clock starts at construction, so the first write can happen only once more
            // than five minutes have passed after the provider is built.
            lastListeningTimeSaved = timeProvider.Now();
            LoadListeningTime();
        }

        public TimeSpan ListeningTime
        {
            get { return listeningTime; }
            private set
            {
                if (listeningTime != value)
                {
                    listeningTime = value;
                    OnPropertyChanged(nameof(ListeningTime));
                }
            }
        }

        public event Action<TimeSpan> OnListeningTimeIncremented = timeSpan => { };

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // A handler subscribed twice is kept once, so it runs a single time per change;
                // removal is not filtered.
                if (!propertyChanged.GetInvocationList().Contains(value))
                {
                    propertyChanged += value;
                }
            }
            remove { propertyChanged -= value; }
        }

        public void IncrementListeningTime(TimeSpan timeSpan)
        {
            // Subscribers see the increment before the total changes, so reading ListeningTime
            // inside that handler still gives the old value.
            OnListeningTimeIncremented.Invoke(timeSpan);
            ListeningTime += timeSpan;
            TryToSaveListeningTime();
        }

        private void LoadListeningTime()
        {
            string savedListeningTime = userPreference.GetString("ListeningTime", null);
            try
            {
                // A missing or empty preference starts the total at zero, and an unparsable one is
                // caught below and also reset to zero.
                ListeningTime = string.IsNullOrEmpty(savedListeningTime)
                    ? new TimeSpan()
                    : JsonConvert.DeserializeObject<TimeSpan>(savedListeningTime);
            }
            catch (Exception ex)
            {
                ListeningTime = new TimeSpan();
            }
        }

        private void OnPropertyChanged(string propertyName)
        {
            propertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void TryToSaveListeningTime()
        {
            DateTime now = timeProvider.Now();
            // The comparison is strict: with the last save at t=0, an increment at exactly five
            // minutes does not save, but one at five minutes and one second does.
            if (now - lastListeningTimeSaved > TimeSpan.FromMinutes(5d))
            {
                IUserPreferenceEditor userPreferenceEditor = userPreference.Edit();
                userPreferenceEditor.SetString("ListeningTime", JsonConvert.SerializeObject(ListeningTime));
                userPreferenceEditor.ApplyChanges();
                // The clock moves only when a save happens, so increments made between saves stay
                // in memory until the next qualifying call.
                lastListeningTimeSaved = now;
            }
        }

        /// <summary>
        /// The field starts as an empty delegate, so Invoke and GetInvocationList never meet null.
        /// It is also set before the constructor body runs, so LoadListeningTime can raise
        /// PropertyChanged.
        /// </summary>
        private PropertyChangedEventHandler propertyChanged = delegate { };
    }
}
