/*
 * Exposes a sleep timer manager's remaining time, state and duration to the UI and relays the
 * manager's change notifications as its own. Setting the duration pushes it to the manager,
 * persists it in app settings and logs it. OnCreate restores a saved duration on cold start when
 * the timer is idle. Pause, reset and start each record a page log event and an analytics event
 * around the call to the manager, and Dispose removes the subscription made in OnCreate.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Communication.Segment;
using Communication.Segment.SegmentLogs;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Resources;
using Galaxie.Core.ServerLogs;
using Galaxie.Core.Service;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Model
{
    public class SleepTimerModel : GalaxieModel
    {
        public SleepTimerModel(IUIThreadQueue uiThread, ISleepTimerManager sleepTimerManager, ILogEvents logEvents, 
            IAppSettings appSettings, ISegmentLogger segmentLogger) : base(uiThread)
        {
            this.sleepTimerManager = InstanceHolder.Hold(sleepTimerManager);
            this.logEvents = InstanceHolder.Hold(logEvents);
            this.appSettings = InstanceHolder.Hold(appSettings);
            this.segmentLogger = InstanceHolder.Hold(segmentLogger);
        }

        public TimeSpan TimeRemaining
        {
            get
            {
                return sleepTimerManager.TimeRemaining;
            }
        }

        public TimerState TimerState
        {
            get
            {
                return sleepTimerManager.TimerState;
            }
        }

        /// <summary>
        /// The manager is updated first and the logged duration is read back from it, so the event
        /// records whatever value the manager holds after the assignment.
        /// </summary>
        public TimeSpan TimerDuration
        {
            get
            {
                return sleepTimerManager.TimerDuration;
            }
            set
            {
                sleepTimerManager.TimerDuration = value;
                appSettings.SleepTimerDuration = value;
                appSettings.StoreSettings();
                segmentLogger.Track(new LogSleepTimerSet(sleepTimerManager.TimerDuration));
            }
        }

        public override void OnCreate()
        {
            base.OnCreate();
            sleepTimerManager.PropertyChanged += OnTimerPropertyChanged;
            //On cold start get the saved duration to be ready to start the timer.
            if (appSettings != null && appSettings.SleepTimerDuration != TimeSpan.Zero && 
                sleepTimerManager.TimerState == TimerState.Idle)
            {
                // Goes through the setter, so it also stores settings again and logs a set event.
                // The Idle check keeps a running or paused timer's duration from being
                // overwritten.
                TimerDuration = appSettings.SleepTimerDuration;
            }
        }

        public void PauseTimer()
        {
            var logEventStringItem = new LogEventStringItem("Pause");
            logEvents.MakePageEventLogEvent("Clock", "Timer", new List<ILogEventItem> {logEventStringItem});
            sleepTimerManager.PauseTimer();
            // Logged after pausing, so the event carries the remaining time at the moment of the
            // pause.
            segmentLogger.Track(new LogSleepTimerPaused(sleepTimerManager.TimeRemaining));
        }

        public void ResetTimer()
        {
            var logEventStringItem = new LogEventStringItem("Reset");
            logEvents.MakePageEventLogEvent("Clock", "Timer", new List<ILogEventItem> {logEventStringItem});
            // Logged before the reset, so the event records the time remaining just before it is
            // cleared.
            segmentLogger.Track(new LogSleepTimerReset(sleepTimerManager.TimeRemaining));
            sleepTimerManager.ResetTimer();
        }

        public void StartTimer()
        {
            var logEventStringItem = new LogEventStringItem("Start");
            var logEventStringItem2 =
                new LogEventStringItem("duration", sleepTimerManager.TimerDuration.TotalSeconds.ToString(CultureInfo.InvariantCulture));
            logEvents.MakePageEventLogEvent("Clock", "Timer", new List<ILogEventItem> {logEventStringItem, logEventStringItem2});
            segmentLogger.Track(new LogSleepTimerStarted(TimeRemaining));
            sleepTimerManager.StartTimer();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                sleepTimerManager.PropertyChanged -= OnTimerPropertyChanged;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Re-raises only TimeRemaining and TimerState under this model's property names; other
        /// manager properties, including TimerDuration, are not relayed.
        /// </summary>
        private void OnTimerPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            string prop = args.PropertyName;
            if (nameof(sleepTimerManager.TimeRemaining) == prop)
            {
                NotifyPropertyChanged(nameof(TimeRemaining));
            }
            else if (nameof(sleepTimerManager.TimerState) == prop)
            {
                NotifyPropertyChanged(nameof(TimerState));
            }
        }

        private readonly IAppSettings appSettings;
        private readonly ILogEvents logEvents;
        private readonly ISegmentLogger segmentLogger;
        private readonly ISleepTimerManager sleepTimerManager;
    }
}
