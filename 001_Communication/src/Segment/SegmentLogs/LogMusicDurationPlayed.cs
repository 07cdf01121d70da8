using System;

namespace Communication.Segment.SegmentLogs
{
    /// <summary>
    /// How long music played, in the foreground or in the background.
    /// </summary>
    public class LogMusicDurationPlayed : SegmentLog
    {
        private const string EVENT_NAME = "Music Duration Played";
        private const string PROPERTY_IS_IN_BACKGROUND = "is_in_background";
        private const string PROPERTY_DURATION = "duration";

        public LogMusicDurationPlayed(bool isInBackground, TimeSpan timePlayed)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogBooleanProperty(PROPERTY_IS_IN_BACKGROUND, isInBackground));
            // Whole seconds, rounded down.
            Properties.Add(new SegmentLogIntProperty(PROPERTY_DURATION, (int)timePlayed.TotalSeconds));
        }
    }
}
