using System;
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Ads
{
    /// <summary>
    /// Plays a video preroll before a channel is tuned when one is due, and passes the remote and
    /// back-button events to the ad while it plays.
    /// </summary>
    public interface IPrerollAdsManager : IDisposable
    {
        bool HandleBackPressed();

        void HandleBecameNoisy();

        bool HandleRemotePause();

        bool HandleRemotePlay();

        bool HandleRemoteSkip();

        void TryShowTuneAdAndThen(Channel channel, Action afterAd);
    }
}
