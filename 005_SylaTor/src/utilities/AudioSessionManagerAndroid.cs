/*
 * Builds Android audio players and ties one to the audio session: the factory gives every caller a
 * new player sharing its thread queue, clock and context, and the session manager sets the session
 * up for playback when a player is assigned, then disposes that player and deactivates the
 * session.
 */
using Galaxie.Core.Page.Model.Player;
using Stingray.Audio.Android.Player;
using Stingray.Audio.Android.Session;
using Stingray.Audio.Media;
using Stingray.Audio.Session;
using Stingray.UI.Android.API;
using Stingray.UI.Core.API.Utils.Time;
using Stingray.UI.Threading;

namespace SylaTor.utilities
{
    /// <summary>
    /// Each call builds a new Android player.
    /// </summary>
    public class AudioPlayerFactoryAndroid : IAudioPlayerFactory
    {
        private readonly IUIThreadQueue uiThread;
        private readonly ISystemTimeProvider clock;
        private readonly AndroidApplicationContext context;

        public AudioPlayerFactoryAndroid(IUIThreadQueue uiThread, ISystemTimeProvider clock, AndroidApplicationContext context)
        {
            this.uiThread = uiThread;
            this.clock = clock;
            this.context = context;
        }

        public IAudioPlayer CreateAudioPlayer() => new ClockAudioPlayer(uiThread, clock, context);
    }

    /// <summary>
    /// Sets the Android audio session up for playback when it is given a player, and on dispose disposes that player and
    /// deactivates the session.
    /// </summary>
    public class AudioSessionManagerAndroid : IAudioSessionManager
    {
        private readonly AudioSessionAndroid audioSession;

        public AudioSessionManagerAndroid(AudioSessionAndroid audioSession)
        {
            this.audioSession = audioSession;
        }

        private IAudioPlayer audioPlayer;

        public IAudioPlayer AudioPlayer
        {
            get => audioPlayer;
            // Assigning null only clears the reference; the previous player is not disposed and
            // the session keeps its last setup.
            set
            {
                audioPlayer = value;
                if (audioPlayer != null)
                    audioSession.SetupAudioSession(AudioSessionCategory.PLAYBACK);
            }
        }

        public void Dispose()
        {
            // The reference is cleared so a second Dispose does not dispose the same player again,
            // though it still deactivates the session.
            audioPlayer?.Dispose();
            audioPlayer = null;
            audioSession.ActivateSession(false);
        }
    }
}
