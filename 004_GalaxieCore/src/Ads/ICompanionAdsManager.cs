using System;
using Stingray.UI.Widget;

namespace Galaxie.Core.Ads
{
    /// <summary>
    /// Shows the companion banner of the audio ad that is playing.
    /// </summary>
    public interface ICompanionAdsManager : IDisposable
    {
        void Reset();

        void SetCompanionAd(IUIElementContainer companionAdContainer, Vast.CompanionAd companionAdInfo);
    }
}
