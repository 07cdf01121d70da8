/*
 * Builds the Segment event for pausing the sleep timer, with the remaining time as text.
 */
using System;

namespace Communication.Segment.SegmentLogs
{
    public class LogSleepTimerPaused : SegmentLog
    {
        private const string EVENT_NAME = "Sleep Timer Paused";
        private const string PROPERTY_TIME_REMAINING = "time_remaining_in_min";

        public LogSleepTimerPaused(TimeSpan timeRemaining)
        {
            Name = EVENT_NAME;
            // TotalMinutes is a double, so 90 seconds becomes "1.5"; plain ToString uses the
            // current culture's decimal separator.
            Properties.Add(new SegmentLogStringProperty(PROPERTY_TIME_REMAINING, timeRemaining.TotalMinutes.ToString()));
        }
    }
}
