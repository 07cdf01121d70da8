/*
 * Gives the player one source for playback time, duration, buffering and current track. It reads
 * from the local audio controller in Radio listening mode and from the cast controller in any
 * other mode. Change notifications from each controller are re-raised under the same property name
 * only while that controller's mode is active. From the lineup manager, only CurrentTrack changes
 * are passed on.
 */
using System;
using Galaxie.Core.Audio;
using Galaxie.Core.Chromecast;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Service;
using Stingray.UI.Utils;

namespace Galaxie.Core.Page.Model.Player
{
    public class PlayerInfo : NotifyProperty, IPlayerInfo
    {
       private readonly IAudioController audioController;

       private readonly IChromecastController chromecastController;

       private readonly ILineupManager lineupManager;

        //
        // Constructors
        //

        public PlayerInfo(IAudioController audioController, ILineupManager lineupManager, IChromecastController chromecastController)
        {
            // Each dependency is checked for null before any event handler is attached, so a
            // failed constructor leaves no subscriptions behind.
            this.audioController = audioController ?? throw new ArgumentNullException(nameof(audioController));
            this.lineupManager = lineupManager ?? throw new ArgumentNullException(nameof(lineupManager));
            this.chromecastController = chromecastController ?? throw new ArgumentNullException(nameof(chromecastController));

            this.audioController.PropertyChanged += AudioPlayerOnPropertyChanged;
            this.chromecastController.PropertyChanged += ChromecastControllerOnPropertyChanged;
            lineupManager.PropertyChanged += LineupManagerOnPropertyChanged;
        }

        //
        // Properties
        //

        public TimeSpan CurrentDuration
        {
            get
            {
                // The mode is read on every access, so a mode switch takes effect on the next read
                // with no stored state to update.
                switch (lineupManager.CurrentListeningMode)
                {
                    case ListeningMode.Radio:
                        return audioController.CurrentDuration;
                    default:
                        // Every mode other than Radio, not only GoogleCast, reads from the cast
                        // controller.
                        return chromecastController.CurrentDuration;
                }
            }
        }

        public TimeSpan CurrentTime
        {
            get
            {
                switch (lineupManager.CurrentListeningMode)
                {
                    case ListeningMode.Radio:
                        return audioController.CurrentTime;
                    default:
                        return chromecastController.CurrentTime;
                }
            }
        }

        public TunableTrack CurrentTrack => lineupManager.CurrentTrack;

        public bool IsBuffering
        {
            get
            {
                switch (lineupManager.CurrentListeningMode)
                {
                    case ListeningMode.Radio:
                        return audioController.IsBuffering;
                    default:
                        return chromecastController.IsBuffering;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Runs whatever the disposing flag is, undoing the three subscriptions made in the
            // constructor.
            lineupManager.PropertyChanged -= LineupManagerOnPropertyChanged;
            audioController.PropertyChanged -= AudioPlayerOnPropertyChanged;
            chromecastController.PropertyChanged -= ChromecastControllerOnPropertyChanged;
            base.Dispose(disposing);
        }

        private void AudioPlayerOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (lineupManager.CurrentListeningMode != ListeningMode.Radio)
            {
                return;
            }

            // The controller's own property name is re-raised unchanged. Listeners of CurrentTime,
            // CurrentDuration or IsBuffering are only reached when the controller uses those same
            // names.
            NotifyPropertyChanged(e.PropertyName);
        }

        private void ChromecastControllerOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Cast notifications are forwarded only in GoogleCast mode and dropped in every other
            // mode.
            if (lineupManager.CurrentListeningMode != ListeningMode.GoogleCast)
            {
                return;
            }

            NotifyPropertyChanged(e.PropertyName);
        }

        private void LineupManagerOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Every lineup manager property except CurrentTrack is ignored.
            if (e.PropertyName != nameof(lineupManager.CurrentTrack))
            {
                return;
            }

            NotifyPropertyChanged(e.PropertyName);
        }
    }
}
