using System;
using Galaxie.Core.Ads.Vast;

namespace Galaxie.Core.Ads.Tracker
{
    /// <summary>
    /// Sends the VAST tracking requests of an audio ad.
    /// </summary>
    public interface IAudioAdTrackerSender : IDisposable
    {
        void SendAdStartEvent(VastAd currentAd);

        void SendCompanionAdEvent(CompanionAd companionAd);

        void SendError(VastAd currentAd, int errorCode);

        void SendTrackingEvent(VastAd currentAd, TimeSpan timePlayed);
    }
}
