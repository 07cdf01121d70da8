/*
 * Control of a remote player. It exposes the channel, track, times, skip and smart tune
 * availability, like state and tuned state, with property change notification. It offers play,
 * stop, skip, smart tune, like changes, search and loading of a channel or the last played one.
 * Errors arrive through a settable callback, and search errors through an event with two strings.
 */
using System;
using System.ComponentModel;
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Galaxie.Core.Constant;
using Galaxie.Core.Data.Model;
using Communication.Segment.SegmentLogs;
using Galaxie.Core.Service;
using System.Threading.Tasks;
using Channel = Galaxie.Core.Data.Model.Channel;
using TunableTrack = Galaxie.Core.Data.Model.TunableTrack;

namespace Galaxie.Core.PlayerHelper
{
    public interface IRemotePlayerManager : INotifyPropertyChanged
    {
        ButtonState CanSkip { get; }

        ButtonState CanSmartTune { get; }

        Channel Channel { get; }
        int CurrentChannelPosition { get; }

        TimeSpan CurrentTime { get; }

        TunableTrack CurrentTrack { get; }

        bool MustShowChannelCover { get; }

        bool MustShowChannelLoader { get; }

        int NbrAvailableSkip { get; }

        TimeSpan TrackDuration { get; }

        RemoteLikeButtonState TrackLikeStatus { get; }
        
        TunedState TunedState { get; }

        /// <summary>
        /// These callbacks are single settable delegates, so assigning one replaces any earlier
        /// handler instead of adding to it.
        /// </summary>
        Action<Error> OnError { get; set; }

        Action<Channel> LoadChannelCallback { get; set; }

        event Action<string, string> OnSearchError;

        void CurrentTrackSetLikeStatus(LikeStatus liked);

        bool LoadLastPlayedChannel();

        /// <summary>
        /// The only asynchronous command; it takes the media id as a string.
        /// </summary>
        Task PlayChannelAsync(string mediaID);

        void SmartTune();

        void ChangeCurrentTrackLikeStatus();

        void Stop();

        void Play();

        void Skip(SkipReason reason);

        void Search(string query);
    }

    /// <summary>
    /// Liked, Unliked and Hidden are aliases that share the values of CanSet, CanUnset and
    /// Invisible, so Liked == CanSet, and one switch cannot have case labels for both names of a
    /// value.
    /// </summary>
    public enum RemoteLikeButtonState
    {
        CanSet,
        CanUnset,
        Invisible,

        // The names the media session uses: the button shown for each state.
        Liked = CanSet,
        Unliked = CanUnset,
        Hidden = Invisible
    }
}
