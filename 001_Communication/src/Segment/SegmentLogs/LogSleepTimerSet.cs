/*
 * Builds the Segment event for setting the sleep timer, with its duration in minutes as text.
 */
using System;

namespace Communication.Segment.SegmentLogs
{
    public class LogSleepTimerSet : SegmentLog
    {
        private const string EVENT_NAME = "Sleep Timer Set";
        private const string PROPERTY_DURATION = "duration_in_min";

        public LogSleepTimerSet(TimeSpan duration)
        {
            Name = EVENT_NAME;
            // Durations are given in fractional minutes, so 45 seconds is sent as 0.75.
            Properties.Add(new SegmentLogStringProperty(PROPERTY_DURATION, duration.TotalMinutes.ToString()));
        }
    }
}
