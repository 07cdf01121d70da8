/*
 * Measures stretches of tuned playback and reports each stretch's duration through the segment
 * logger, splitting them at every foreground/background switch. savedTime marks the start of the
 * open stretch, and DateTime.MinValue means no stretch is open. Tuning opens a stretch, and
 * pausing or untuning closes and logs it. A background change while tuned logs the stretch and
 * starts the next one at the same instant.
 */
using Communication.Segment;
using Galaxie.Core.Service;
using Newtonsoft.Json;
using Stingray.UI.Utils;
using System;

namespace Galaxie.Core.PlayerHelper
{
    public class BackgroundTimeMonitor
    {
        private readonly IAppBackgroundManager appBackgroundManager;
        private readonly InstanceHolder instanceHolder = new InstanceHolder();
        private readonly ILineupManager lineupManager;
        private readonly ISegmentLogger segmentLogger;
        /// <summary>
        /// For example, tuning at 10:00 and going to the background at 10:05 logs 5 minutes and
        /// moves this to 10:05; pausing at 10:07 then logs 2 minutes and resets it to MinValue.
        /// </summary>
        private DateTime savedTime = DateTime.MinValue;

        public BackgroundTimeMonitor(ILineupManager lineupManager, ISegmentLogger segmentLogger, IAppBackgroundManager appBackgroundManager)
        {
            this.lineupManager = instanceHolder.Hold(lineupManager);
            this.segmentLogger = instanceHolder.Hold(segmentLogger);
            this.appBackgroundManager = instanceHolder.Hold(appBackgroundManager);

            this.lineupManager.TunedStateChanged += OnTunedStateChange;
            this.appBackgroundManager.IsInBackgroundChanged += IsInBackgroundChanged;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                lineupManager.TunedStateChanged -= OnTunedStateChange;
                appBackgroundManager.IsInBackgroundChanged -= IsInBackgroundChanged;
                instanceHolder.Dispose();
            }
        }

        private void IsInBackgroundChanged(object? sender, bool e)
        {
            if (lineupManager.TunedState == TunedState.Tuned && savedTime != DateTime.MinValue)
            {
                var currentTime = DateTime.Now;
                // The flag is the negation of the current IsInBackground, whereas the pause path
                // passes IsInBackground unnegated.
                LogMusicDurationPlayed(!appBackgroundManager.IsInBackground, currentTime - savedTime);
                savedTime = currentTime;
            }
        }

        private void LogMusicDurationPlayed(bool isInBackground, TimeSpan timePlayed)
        {
            segmentLogger.Track(new Communication.Segment.SegmentLogs.LogMusicDurationPlayed(isInBackground, timePlayed));
        }

        private void OnTunedStateChange(TunedState tunedState)
        {
            var currentTime = DateTime.Now;
            // Checks the manager's current state rather than the tunedState argument.
            if (lineupManager.TunedState == TunedState.Paused || lineupManager.TunedState == TunedState.NotTuned)
            {
                if (savedTime != DateTime.MinValue)
                {
                    LogMusicDurationPlayed(appBackgroundManager.IsInBackground, currentTime - savedTime);
                    savedTime = DateTime.MinValue;
                }
            }

            if (lineupManager.TunedState == TunedState.Tuned)
            {
                // Entering Tuned restarts the stretch without logging it, even if one was already
                // open.
                savedTime = currentTime;
            }
        }
    }
}
