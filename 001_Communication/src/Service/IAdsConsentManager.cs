namespace Communication.Service
{
    /// <summary>
    /// The user's consent to personalised ads, which the account page lets the user change.
    /// </summary>
    public interface IAdsConsentManager
    {
        bool CanChangeConsent { get; }

        void ShowConsentForm();
    }
}
