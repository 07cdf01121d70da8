/*
 * Keeps a list of shutdown timers, each with a time of day and a set of active weekdays, and
 * stores that list as JSON in the current profile's user settings. It also answers how long
 * remains until the next scheduled shutdown. The list is loaded at construction and loaded again
 * whenever the profile manager reports a new current profile, and Save writes it back under the
 * same key. On every call, GetNextShutdownTime rebuilds a per-weekday table of times from the
 * list, then searches today and then each following day for the nearest time.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.ComponentModel;
using Galaxie.Core.Data.Model;
using Newtonsoft.Json;
using Stingray.UI.Core.API.Utils.Time;
using Stingray.UI.Utils;

namespace Galaxie.Core.Service
{
    public class ScheduleManager : IScheduleManager
    {
        private readonly IProfileManager profileManager;
        private readonly ISystemTimeProvider timeProvider;
        /// <summary>
        /// Per-weekday shutdown times, rebuilt from shutdownTimers by ResetSchedule followed by
        /// ComputeShutdownTimeList; set to null on disposal.
        /// </summary>
        private ConcurrentDictionary<DayOfWeek, List<TimeSpan>> scheduleDictionary;
        private List<ShutdownTimer> shutdownTimers = new List<ShutdownTimer>();

        public ScheduleManager(ISystemTimeProvider timeProvider, IProfileManager profileManager)
        {
            this.timeProvider = timeProvider ?? throw new ArgumentNullException(nameof(timeProvider));
            this.profileManager = profileManager ?? throw new ArgumentNullException(nameof(profileManager));

            // All seven days get an empty list up front, so the indexer lookups in
            // GetNextShutdownTime and SetActiveShutdownTime always find their key.
            scheduleDictionary = new ConcurrentDictionary<DayOfWeek, List<TimeSpan>>
        {
            [DayOfWeek.Monday] = new List<TimeSpan>(),
            [DayOfWeek.Tuesday] = new List<TimeSpan>(),
            [DayOfWeek.Wednesday] = new List<TimeSpan>(),
            [DayOfWeek.Thursday] = new List<TimeSpan>(),
            [DayOfWeek.Friday] = new List<TimeSpan>(),
            [DayOfWeek.Saturday] = new List<TimeSpan>(),
            [DayOfWeek.Sunday] = new List<TimeSpan>(),
            };

            profileManager.Profiles.PropertyChanged += ProfilesOnPropertyChanged;

            LoadTimer();
        }

        /// <summary>
        /// Returns a new immutable copy, so callers can't change the list and don't see later
        /// edits.
        /// </summary>
        IImmutableList<ShutdownTimer> IScheduleManager.ShutdownTimerList => shutdownTimers.ToImmutableList();

        public static DayOfWeek NextDayOfWeek(DayOfWeek day)
        {
            // DayOfWeek runs from Sunday = 0 to Saturday = 6, so only Saturday needs wrapping;
            // Friday + 1 gives Saturday.
            if (day == DayOfWeek.Saturday)
                return DayOfWeek.Sunday;
            return day + 1;
        }

        public void ClearTimers()
        {
            shutdownTimers.Clear();
        }

        public void Dispose(bool disposing)
        {
            if (disposing)
            {
                profileManager.Profiles.PropertyChanged -= ProfilesOnPropertyChanged;
                scheduleDictionary?.Clear();
                // After this the dictionary is null, so GetNextShutdownTime must not be called on
                // a disposed instance.
                scheduleDictionary = null;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public TimeSpan? GetNextShutdownTime()
        {
            // The table must be cleared before it is refilled, or each call would append the same
            // times again.
            ResetSchedule();
            ComputeShutdownTimeList();

            var timeNow = timeProvider.Now();
            var originalTime = timeNow;
            // Seconds are dropped so that a shutdown set for the current minute still counts as
            // upcoming; they are taken off the result at the end.
            timeNow = timeNow.Subtract(TimeSpan.FromSeconds(timeNow.Second));

            var nextTime = CalculateNextShutdownScheduleTime(scheduleDictionary[timeNow.DayOfWeek], timeNow);

            if (nextTime == null)
            {
                var nextDay = timeNow.DayOfWeek;
                // GetValues gives seven, so the search covers the next six days and, at i = 7, the
                // same weekday one week later.
                for (var i = 1; i <= Enum.GetValues(typeof(DayOfWeek)).Length; ++i)
                {
                    nextDay = NextDayOfWeek(nextDay);

                    // Passing midnight of the current date makes the compared time of day zero, so
                    // the earliest time on that day is returned.
                    nextTime = CalculateNextShutdownScheduleTime(scheduleDictionary[nextDay],
                                                                 timeNow.Subtract(timeNow.TimeOfDay));
                    if (nextTime != null)
                    {
                        // Turns the offset from midnight into one from now: on Monday at 23:30
                        // with the next time Tuesday 07:00, i = 1 gives 1 day + 7 h − 23.5 h = 7.5
                        // h.
                        nextTime = TimeSpan.FromDays(i) + nextTime - timeNow.TimeOfDay;
                        break;
                    }
                }
            }

            // Takes off the seconds removed earlier, giving the wait from the real current time:
            // at 22:59:40 with a shutdown at 23:00, the 1 minute found becomes 20 seconds. Null
            // stays null when no day has any time.
            nextTime = nextTime?.Subtract(TimeSpan.FromSeconds(originalTime.Second));
            return nextTime;
        }

        public void RemoveShutdownTimer(ShutdownTimer timer)
        {
            shutdownTimers.Remove(timer);
        }

        public void ResetSchedule()
        {
            foreach (var element in scheduleDictionary)
                element.Value.Clear();
        }

        public void Save()
        {
            var jsonString = JsonConvert.SerializeObject(shutdownTimers);
            var currentProfile = profileManager.Profiles.CurrentProfile;

            // Writes the whole list under the key LoadTimer reads, so a later load of this profile
            // restores it.
            profileManager.UpdateProfile(currentProfile.Id, new Dictionary<string, string>
        {
            {"shutdownTimer", jsonString}
            });
        }

        public void SetShutdownTimer(ShutdownTimer timer)
        {
            // Timers that the list's Contains already finds are not added a second time.
            if (!shutdownTimers.Contains(timer))
                shutdownTimers.Add(timer);
        }

        /// <summary>
        /// Returns the smallest gap from timeNow's time of day to a time at or after it, or null
        /// when the list is empty or every time has passed.
        /// </summary>
        private static TimeSpan? CalculateNextShutdownScheduleTime(IEnumerable<TimeSpan> shutdownScheduleList, DateTime timeNow)
        {
            TimeSpan? nextShutdownScheduleTime = null;
            foreach (var element in shutdownScheduleList)
                if (element >= timeNow.TimeOfDay)
                {
                    var tempTimeOfDay = element - timeNow.TimeOfDay;
                    if (nextShutdownScheduleTime == null || tempTimeOfDay < nextShutdownScheduleTime)
                        nextShutdownScheduleTime = tempTimeOfDay;
                }

            return nextShutdownScheduleTime;
        }

        private void ComputeShutdownTimeList()
        {
            // Only days flagged true in ActiveDays receive the timer's ShutdownTime; a time listed
            // twice on a day doesn't change the minimum.
            foreach (var element in shutdownTimers)
                foreach (var dayElement in element.ActiveDays)
                    if (dayElement.Value)
                        SetActiveShutdownTime(dayElement.Key, element.ShutdownTime);
        }

        private void LoadTimer()
        {
            var currentProfile = profileManager.Profiles.CurrentProfile;

            // When the profile has no entry, or the JSON fails to parse or yields null, the
            // current list is kept unchanged, also on a profile switch.
            if (currentProfile != null && currentProfile.UserSettings.ContainsKey("shutdownTimer"))
                try
                {
                    var jsonString = currentProfile.UserSettings["shutdownTimer"];
                    var jsonObject = JsonConvert.DeserializeObject<List<ShutdownTimer>>(jsonString);

                    if (jsonObject != null)
                        shutdownTimers = jsonObject;
                }
                catch (Exception)
                {
                    // ignored
                }
        }

        private void ProfilesOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Only a change of current profile triggers a reload.
            if ("CurrentProfile" == propertyChangedEventArgs.PropertyName) LoadTimer();
        }

        private void SetActiveShutdownTime(DayOfWeek dayOfWeek, TimeSpan timeOfDay)
        {
            scheduleDictionary[dayOfWeek].Add(timeOfDay);
        }
    }
}
