/*
 * Presents the smart tuner's state to the player UI by forwarding its properties to the smart
 * tuner manager. The manager's change notifications are re-raised under this model's own property
 * names. User actions are logged as segment events, and a chosen list position is turned into a
 * channel and sent to the player tuner.
 */
using Communication.Segment;
using Communication.Segment.SegmentLogs;

using Galaxie.Core.Data.Model;
using Galaxie.Core.Service;

using Stingray.UI.Utils;

using System.Collections.Immutable;

namespace Galaxie.Core.Page.Model.Player
{
    public class SmartTunerModel : NotifyProperty, ISmartTunerModel
    {
        private readonly InstanceHolder instanceHolder;
        private readonly IPlayerTuner playerTuner;
        private readonly ISegmentLogger segmentLogger;
        private readonly ISmartTunerManager smartTunerManager;
        /// <summary>
        /// Created in DoBindings and disposed before the held services, so relaying stops before
        /// those services are released.
        /// </summary>
        private Binding smartTunerBinding;

        public SmartTunerModel(ISmartTunerManager smartTunerManager,
                               IPlayerTuner playerTuner,
                               ISegmentLogger segmentLogger)
        {
            instanceHolder = new InstanceHolder();
            this.smartTunerManager = instanceHolder.Hold(smartTunerManager);
            this.playerTuner = instanceHolder.Hold(playerTuner);
            this.segmentLogger = instanceHolder.Hold(segmentLogger);

            DoBindings();
        }

        public int CurrentChannelPosition
        {
            get
            {
                // Read live from the manager; the change notification comes through the binding
                // set up in DoBindings.
                return smartTunerManager.CurrentChannelPosition;
            }
        }

        public ImmutableList<Channel> SmartTunerChannels
        {
            get
            {
                return smartTunerManager.SmartTunerChannels;
            }
        }

        public bool ShowSmartTunerTip
        {
            get
            {
                return smartTunerManager.ShowSmartTunerTip;
            }
            set
            {
                // Writes through to the manager; the resulting notification returns through the
                // "ShowSmartTunerTip" binding.
                smartTunerManager.ShowSmartTunerTip = value;
            }
        }

        /// <summary>
        /// Plain auto-property: unlike the others it isn't backed by the manager and raises no
        /// change notification.
        /// </summary>
        public bool SmartTunerDisplay { get; set; }

        public SmartTunerDisplayState SmartTunerDisplayState
        {
            get
            {
                return smartTunerManager.DisplayState;
            }
            set
            {
                smartTunerManager.DisplayState = value;
            }
        }

        public void LogSmartTunerInfoGotIt()
        {
            segmentLogger.Track(new LogSmartTunerInfoGotIt());
        }

        public void LogSmartTunerInfoToggleShowInfo(bool show)
        {
            segmentLogger.Track(new LogSmartTunerInfoToggleShowInfo(show));
        }

        /// <summary>
        /// Logs where the change came from, then resolves the position to a channel through the
        /// manager and tunes to it.
        /// </summary>
        public void SmartTuneChannelAtPosition(int toIndex, SmartTunerOverlayChannelChangeFrom from)
        {
            segmentLogger.Track(new LogSmartTunerOverlayChannelChange(from));
            playerTuner.SmartTuneChannel(smartTunerManager.GetSmartTunerChannelAtPosition(toIndex), true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                smartTunerBinding.Dispose();
                instanceHolder.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Each binding maps a manager property to this model's notification. The manager's
        /// "DisplayState" is renamed to "SmartTunerDisplayState" here, so UI bindings must use this
        /// model's names.
        /// </summary>
        private void DoBindings()
        {
            smartTunerBinding = new Binding(smartTunerManager);
            smartTunerBinding.Bind("SmartTunerChannels", () =>
            {
                NotifyPropertyChanged("SmartTunerChannels");
            });
            smartTunerBinding.Bind("ShowSmartTunerTip", () =>
            {
                NotifyPropertyChanged("ShowSmartTunerTip");
            });
            smartTunerBinding.Bind("CurrentChannelPosition", () =>
            {
                NotifyPropertyChanged("CurrentChannelPosition");
            });
            smartTunerBinding.Bind("DisplayState", () =>
            {
                NotifyPropertyChanged("SmartTunerDisplayState");
            });
        }
    }
}
