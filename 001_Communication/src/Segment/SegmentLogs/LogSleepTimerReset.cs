/*
 * Builds the Segment event for resetting the sleep timer, with the remaining time as text.
 */
using System;

namespace Communication.Segment.SegmentLogs
{
    public class LogSleepTimerReset : SegmentLog
    {
        private const string EVENT_NAME = "Sleep Timer Reset";
        private const string PROPERTY_TIME_REMAINING = "time_remaining_in_min";

        public LogSleepTimerReset(TimeSpan timeRemaining)
        {
            Name = EVENT_NAME;
            // Fractional minutes are kept: 2 minutes 30 seconds gives 2.5, formatted in the
            // current culture.
            Properties.Add(new SegmentLogStringProperty(PROPERTY_TIME_REMAINING, timeRemaining.TotalMinutes.ToString()));
        }
    }
}
