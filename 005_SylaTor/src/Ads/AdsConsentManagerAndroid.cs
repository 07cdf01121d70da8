using Communication.Service;
using Stingray.UI.Logging;

namespace SylaTor.Ads
{
    /// <summary>
    /// The consent form comes from the ads consent SDK, which this build does not include: no form is ever loaded, so the
    /// user has no consent to change and showing the form only logs that.
    /// </summary>
    public class AdsConsentManagerAndroid : IAdsConsentManager
    {
        public bool CanChangeConsent => false;

        public void ShowConsentForm()
        {
            Logs.Warning("No ads consent form available", "ads_consent");
        }
    }
}
