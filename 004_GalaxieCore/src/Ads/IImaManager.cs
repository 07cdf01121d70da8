using System;

namespace Galaxie.Core.Ads
{
    /// <summary>
    /// Called once when the video ad attempt ends; adPlayed tells whether an ad was shown.
    /// </summary>
    public delegate void AfterAd(bool adPlayed);

    /// <summary>
    /// Steps of a video preroll, as reported by the platform ad player.
    /// </summary>
    public enum ImaManagerState
    {
        None,
        Initialized,
        Requested,
        Preparing,
        Ready,
        Starting,
        AboutToStart,
        Started,
        Playing,
        Skipped,
        Clicked,
        Completed,
        NothingToPlay,
        Finished,
        Error
    }

    /// <summary>
    /// The platform video ad player used for prerolls.
    /// </summary>
    public interface IImaManager
    {
        event Action<ImaManagerState> OnStateChanged;

        bool HandleBackPressed();

        void HandleBecameNoisy();

        bool HandleRemotePause();

        bool HandleRemotePlay();

        bool HandleRemoteSkip();

        void TryPlayAdAndThen(string adTagUrl, AfterAd afterAd);
    }
}
