/*
 * Tracks song skips against a rolling limit: each skip's timestamp goes into a list that is stored
 * as JSON under the "SkipTimestamps" user preference, so skips survive a restart. While the
 * skip-block feature is enabled, the available count is the maximum minus the skips still inside
 * the refresh window. A delayed callback is posted to the UI thread for the moment the oldest skip
 * leaves the window, so the count climbs back on its own. When the feature is disabled, the count
 * is -1 and any pending callback is cancelled. Feature changes, setting the maximum and setting
 * the window all recompute the count.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Galaxie.Core.Features;
using Galaxie.Core.Page.Dialog;

using Communication.Segment.SegmentLogs;


using Newtonsoft.Json;

using Stingray.UI.Utils;
using Stingray.UI.Core.API.Utils.Time;
using Stingray.UI.Threading;
using Stingray.UI.Core.API.Utils;

namespace Galaxie.Core.Page.Model.Player
{
    public class SkipCounter : NotifyProperty, ISkipCounter
    {
        private readonly ILimitedFeatureDialog limitedFeatureDialog;
        /// <summary>
        /// Kept in the order the skips were added, oldest first; RemoveOldTime relies on that
        /// order. The list is the lock object for every read and write.
        /// </summary>
        private readonly List<DateTime> skipTimes;
        private readonly SongSkipBlockFeature songSkipBlockFeature;
        private readonly InstanceHolder instanceHolder = new InstanceHolder();
        private readonly ISystemTimeProvider timeProvider;
        private readonly IUIThreadQueue uiThread;
        private readonly IUserPreference userPreference;
        /// <summary>
        /// Defaults to six skips per window.
        /// </summary>
        private int maxNumberOfSkip = 6;
        private int nbrAvailableSkip;
        /// <summary>
        /// Defaults to a one-hour window.
        /// </summary>
        private TimeSpan skipRefreshTime = TimeSpan.FromSeconds(3600);

        public SkipCounter(IFeatureService featureService, ILimitedFeatureDialog limitedFeatureDialog, ISystemTimeProvider timeProvider, IUIThreadQueue uiThread, IUserPreference userPreference)
        {
            this.limitedFeatureDialog = instanceHolder.Hold(limitedFeatureDialog);
            this.timeProvider = instanceHolder.Hold(timeProvider);
            this.userPreference = instanceHolder.Hold(userPreference);
            this.uiThread = instanceHolder.Hold(uiThread);

            // Loaded before ComputeSkipCount runs, because the count is derived from these
            // timestamps.
            skipTimes = Load();

            songSkipBlockFeature = featureService.GetFeature<SongSkipBlockFeature>();
            songSkipBlockFeature.OnFeatureChanged += OnSongSkipBlockFeatureChanged;

            ComputeSkipCount();
        }

        public int MaxNumberOfSkip
        {
            get
            {
                return maxNumberOfSkip;
            }
            set
            {
                maxNumberOfSkip = value;
                ComputeSkipCount();
            }
        }

        public int NbrAvailableSkip
        {
            get
            {
                return nbrAvailableSkip;
            }
            set
            {
                // Raises the change notification only when the value actually differs.
                if (nbrAvailableSkip != value)
                {
                    nbrAvailableSkip = value;
                    NotifyPropertyChanged("NbrAvailableSkip");
                }
            }
        }

        public TimeSpan SkipRefreshTime
        {
            get
            {
                return skipRefreshTime;
            }
            set
            {
                skipRefreshTime = value;
                ComputeSkipCount();
            }
        }

        /// <summary>
        /// Records a skip only while the feature is enabled. The dialog is shown when the skip
        /// being recorded uses the last one available.
        /// </summary>
        public void DecrementSkipCount()
        {
            if (songSkipBlockFeature.FeatureEnabled)
            {
                if (NbrAvailableSkip == 1)
                {
                    limitedFeatureDialog.ShowFreeFeatureDialog(LimitedFreeFeatureType.SKIP_FEATURE);
                }

                lock (skipTimes)
                {
                    skipTimes.Add(timeProvider.Now());
                    Save();
                }

                // Recomputes the count and reschedules the next refresh now that the list has
                // grown.
                UpdateSkipTimestamp();
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // Unsubscribes so the feature service no longer calls back into a disposed counter.
            songSkipBlockFeature.OnFeatureChanged -= OnSongSkipBlockFeatureChanged;
            instanceHolder.Dispose();
        }

        private void ComputeSkipCount()
        {
            if (songSkipBlockFeature.FeatureEnabled)
            {
                UpdateSkipTimestamp();
            }
            else
            {
                NbrAvailableSkip = -1;
                // Cancels any refresh that is still pending, because a disabled feature has no
                // count to refresh.
                uiThread.Cancel(UpdateSkipTimestamp);
            }
        }

        private List<DateTime> Load()
        {
            // A missing or empty value, or JSON that fails to parse, gives an empty list, so there
            // is no skip history.
            string json = userPreference.GetString("SkipTimestamps", null);
            if (!string.IsNullOrEmpty(json))
            {
                try
                {
                    return JsonConvert.DeserializeObject<List<DateTime>>(json);
                }
                catch (Exception)
                {
                }
            }

            return new List<DateTime>();
        }

        private void OnSongSkipBlockFeatureChanged(object sender, EventArgs e)
        {
            ComputeSkipCount();
        }

        private void RemoveOldTime()
        {
            DateTime timeNow = timeProvider.Now();
            DateTime timeOfRefresh = timeNow - skipRefreshTime;
            lock (skipTimes)
            {
                // Finds the newest entry that is outside the window or later than now, such as
                // after a clock change. Because the list is chronological, that entry and
                // everything before it are removed together.
                int oldIndex = skipTimes.FindLastIndex(time => time < timeOfRefresh || time > timeNow);
                if (oldIndex != -1)
                {
                    skipTimes.RemoveRange(0, oldIndex + 1);
                    Save();
                }
            }
        }

        private void Save()
        {
            string json;
            lock (skipTimes)
            {
                json = JsonConvert.SerializeObject(skipTimes);
            }

            IUserPreferenceEditor editor = userPreference.Edit();
            editor.SetString("SkipTimestamps", json);
            editor.ApplyChanges();
        }

        private void UpdateSkipTimestamp()
        {
            // Drops any earlier scheduled run so that only one refresh is pending at a time.
            uiThread.Cancel(UpdateSkipTimestamp);

            int count;
            DateTime nextRefresh = DateTime.MaxValue;
            // The lock is re-entrant, so the nested locks in RemoveOldTime and Save don't block
            // this thread.
            lock (skipTimes)
            {
                RemoveOldTime();
                count = skipTimes.Count;
                if (count > 0)
                {
                    // With a one-hour window, now at 10:00 and skips at 8:30, 9:10 and 9:50, the
                    // 8:30 skip is dropped. The count is 2, and the next refresh is at 9:10 plus
                    // one hour, 10:10.
                    nextRefresh = skipTimes.First() + skipRefreshTime;
                }
            }

            // Continuing the example, 6 - 2 gives 4 available skips. The value is clamped at zero
            // if the maximum is lowered below the count.
            NbrAvailableSkip = Math.Max(maxNumberOfSkip - count, 0);

            if (nextRefresh != DateTime.MaxValue)
            {
                double msOffset = (nextRefresh - timeProvider.Now()).TotalMilliseconds;
                // The example's next refresh is posted 600000 ms ahead. A refresh time that is
                // already past still gets at least 1 ms.
                uiThread.PostDelayed(UpdateSkipTimestamp, (int)Math.Max(1, msOffset));
            }
        }
    }
}
