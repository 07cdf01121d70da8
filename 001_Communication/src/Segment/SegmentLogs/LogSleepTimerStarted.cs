/*
 * Builds the Segment event for starting the sleep timer, with its duration in minutes as text.
 */
using System;

namespace Communication.Segment.SegmentLogs
{
    public class LogSleepTimerStarted : SegmentLog
    {
        private const string EVENT_NAME = "Sleep Timer Started";
        private const string PROPERTY_DURATION = "duration_in_min";

        public LogSleepTimerStarted(TimeSpan duration)
        {
            Name = EVENT_NAME;
            // Uses TotalMinutes, not Minutes, so a 1 hour 30 minute span becomes 90, not 30.
            Properties.Add(new SegmentLogStringProperty(PROPERTY_DURATION, duration.TotalMinutes.ToString()));
        }
    }
}
