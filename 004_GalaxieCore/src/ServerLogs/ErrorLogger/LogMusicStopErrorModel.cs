/*
 * Log payload types for music-stop, critical-failure, skipped-song and track-fetcher errors, all
 * derived from LogInfo. The music-stop variants share channel, time, waiting-time and timeout
 * fields through LogMusicStopBase. Its ShowLog defers to an overridable MoreLog hook. The tune
 * variants add the track lineup and its count, while the interrupted and timeout variants differ
 * only by type.
 */
using System;
using System.Collections.Generic;
using Communication.Galaxie.Model;
using Communication.ErrorLogger.ErrorLogs;
using Galaxie.Core.Data.Model;
using Stingray.Audio.Media;
using LogInfo = Communication.ErrorLogger.ErrorLogs.LogInfo;

namespace Galaxie.Core.ServerLogs.ErrorLogger
{
    public abstract class LogMusicStopBase : LogInfo
    {
        public string ChannelID { get; set; }
        public DateTime CurrentTime { get; set; }
        public int WaitingTimeInSec { get; set; }
        public bool TimeOut { get; set; }

        public override void ShowLog()
        {
            MoreLog();
        }

        protected virtual void MoreLog()
        {
        }
    }

    public class LogMusicStopTuningInfo : LogMusicStopBase { }

    public class LogMusicStopTuneInfo : LogMusicStopBase
    {
        /// <summary>
        /// The type is fully qualified because both imported model namespaces define a TrackLineup.
        /// </summary>
        public Galaxie.Core.Data.Model.TrackLineup TrackLineup { get; set; }
        public int TrackCount { get; set; }

        protected override void MoreLog()
        {
        }
    }

    /// <summary>
    /// Carries the same fields as its parent; only the type tells an interruption apart.
    /// </summary>
    public class LogMusicStopInterruptedInfo : LogMusicStopTuneInfo { }

    /// <summary>
    /// Carries the same fields as its parent; only the type marks a timeout.
    /// </summary>
    public class LogMusicStopTimeoutInfo : LogMusicStopTuneInfo { }

    public class LogMusicStopCriticalFailure : LogInfo
    {
        public string ChannelID { get; set; }
        public Stingray.Audio.Media.ErrorEvent ErrorEvent { get; set; }

        public override void ShowLog()
        {
        }
    }

    public class LogSongSkippedErrorInfo : LogInfo
    {
        public string ChannelID { get; set; }
        public string TrackID { get; set; }
        public Stingray.Audio.Media.ErrorEvent ErrorEvent { get; set; }

        public override void ShowLog()
        {
        }
    }

    public class LogTrackFetcherErrorInfo : LogInfo
    {
        public string ChannelID { get; set; }
        public LogTrackFetcherErrorType LogTrackFetcherErrorType { get; set; }
        /// <summary>
        /// This one uses the Communication model's TrackLineup and TunableTrack, unlike the Data
        /// model lineup used by the music-stop tune variant.
        /// </summary>
        public Communication.Galaxie.Model.TrackLineup TrackLineup { get; set; }
        public List<Communication.Galaxie.Model.TunableTrack> TrackList { get; set; }

        public override void ShowLog()
        {
        }
    }
}
