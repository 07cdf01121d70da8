/*
 * Page model for automatic shutdown that passes the page's actions to IShutdownManager and
 * IScheduleManager, tracking each action with the segment logger first. After every change it
 * calls CheckIfTimerNeeded so the shutdown manager acts on the new enabled state or timer list.
 * Timer list changes are then saved through the schedule manager.
 */
using System.Collections.Immutable;

using Communication.Segment;
using Communication.Segment.SegmentLogs;
using Galaxie.Core.Service;
using Newtonsoft.Json;
using Stingray.UI.Dialog;
using Stingray.UI.Threading;

namespace Galaxie.Core.Page.Model
{
    public class AutomaticShutdownModel : Data.Model.GalaxieModel
    {
        readonly IScheduleManager scheduleManager;
        readonly ISegmentLogger segmentLogger;
        readonly IShutdownManager shutdownManager;

        public AutomaticShutdownModel(IUIThreadQueue uiThread, IShutdownManager shutdownManager,
            IScheduleManager scheduleManager, ISegmentLogger segmentLogger)
            : base(uiThread)
        {
            this.shutdownManager = InstanceHolder.Hold(shutdownManager);
            this.scheduleManager = InstanceHolder.Hold(scheduleManager);
            this.segmentLogger = InstanceHolder.Hold(segmentLogger);
        }

        /// <summary>
        /// There is no local copy, so the getter always reflects shutdownManager.Enabled. The
        /// setter logs and rechecks even when the value is unchanged.
        /// </summary>
        public bool ShutdownTimerEnabled
        {
            get => shutdownManager.Enabled;
            set
            {
                if (value)
                    segmentLogger.Track(new LogShutdownTimerEnabled());
                else
                    segmentLogger.Track(new LogShutdownTimerDisabled());
                shutdownManager.Enabled = value;
                shutdownManager.CheckIfTimerNeeded();
            }
        }

        public IImmutableList<ShutdownTimer> GetShutdownTimers()
        {
            return scheduleManager.ShutdownTimerList;
        }

        /// <summary>
        /// The timer check runs after the list is changed, so it sees the list without this timer,
        /// and Save comes last.
        /// </summary>
        public void RemoveTimer(ShutdownTimer timer)
        {
            segmentLogger.Track(new LogShutdownTimerRemoved());
            scheduleManager.RemoveShutdownTimer(timer);
            shutdownManager.CheckIfTimerNeeded();
            scheduleManager.Save();
        }

        public void SetShutdownTimer(ShutdownTimer timer)
        {
            segmentLogger.Track(new LogShutdownTimerSet());
            scheduleManager.SetShutdownTimer(timer);
            shutdownManager.CheckIfTimerNeeded();
            scheduleManager.Save();
        }
    }
}
