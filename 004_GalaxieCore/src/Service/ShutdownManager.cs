/*
 * Stops playback when the next scheduled shutdown time is reached while music is playing. A single
 * timer is armed with the wait from the schedule manager whenever the music monitor reports that
 * playing has changed, or when CheckIfTimerNeeded is called; it is paused when the feature is off,
 * nothing is scheduled, or nothing is playing. When the timer reports Elapsed, playback is checked
 * again and, if it is still playing, the trigger is logged and Stop is issued through the UI
 * thread queue.
 */
using System;
using System.ComponentModel;
using Communication.Segment;
using Communication.Segment.SegmentLogs;
using Galaxie.Core.Page.Model.Player;
using Galaxie.Core.PlayerHelper;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
namespace Galaxie.Core.Service
{
    public class ShutdownManager : IShutdownManager
    {
        private readonly IMusicMonitor musicMonitor;
        private readonly IPlayerCommands playerCommands;
        private readonly IScheduleManager scheduleManager;
        private readonly ISegmentLogger segmentLogger;
        private readonly ITimer timer;
        private readonly IUIThreadQueue uiThread;

        public ShutdownManager(IMusicMonitor musicMonitor, IPlayerCommands playerCommands,
                               IScheduleManager scheduleManager, ITimerFactory timerFactory, IUIThreadQueue uiThread,
                               ISegmentLogger segmentLogger)
        {
            this.musicMonitor = musicMonitor ?? throw new ArgumentNullException(nameof(musicMonitor));
            this.playerCommands = playerCommands ?? throw new ArgumentNullException(nameof(playerCommands));
            this.scheduleManager = scheduleManager ?? throw new ArgumentNullException(nameof(scheduleManager));
            this.uiThread = uiThread ?? throw new ArgumentNullException(nameof(uiThread));
            this.segmentLogger = segmentLogger ?? throw new ArgumentNullException(nameof(segmentLogger));
            if (timerFactory == null)
                throw new ArgumentNullException(nameof(timerFactory));
            timer = timerFactory.CreateTimer();

            timer.PropertyChanged += OnTimerPropertyChanged;
            musicMonitor.PropertyChanged += MusicMonitorOnPropertyChanged;
        }

        /// <summary>
        /// Setting this neither arms nor pauses the timer; CheckIfTimerNeeded has to run afterwards
        /// for the change to take effect.
        /// </summary>
        public bool Enabled { get; set; }

        public void CheckIfTimerNeeded()
        {
            var nextShutdownTime = scheduleManager.GetNextShutdownTime();
            if (Enabled && nextShutdownTime != null && musicMonitor.IsMusicPlaying)
                SetUpTimer(nextShutdownTime.Value);
            else
                timer.PauseTimer();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                timer.Dispose();
                musicMonitor.PropertyChanged -= MusicMonitorOnPropertyChanged;
            }
        }

        private void CheckShutdown()
        {
            // Playback may have stopped between arming and elapsing, so it is checked again before
            // anything is stopped.
            if (musicMonitor.IsMusicPlaying)
                uiThread.Post(() =>
                              {
                                  segmentLogger.Track(new LogShutdownTimerTriggered());
                                  playerCommands.Stop();
                              });
        }

        private void MusicMonitorOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsMusicPlaying")
                CheckIfTimerNeeded();
        }

        private void OnTimerPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if ("TimerState" == e.PropertyName && timer.TimerState == TimerState.Elapsed)
                CheckShutdown();
        }

        private void SetUpTimer(TimeSpan remainingTime)
        {
            // A running timer is paused first, so the new duration replaces the old countdown
            // before the timer starts again.
            if (timer.TimerState == TimerState.Running)
                timer.PauseTimer();
            timer.TimerDuration = remainingTime;
            timer.StartTimer();
        }
    }
}
