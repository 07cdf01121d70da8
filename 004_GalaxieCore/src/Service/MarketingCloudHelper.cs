/*
 * Keeps a marketing cloud contact key in step with the account's session. The constructor loads
 * the last saved key from user preferences and subscribes to the account's PropertyChanged. When
 * SessionInfo changes to a Suid that is not empty and differs from the stored key, that Suid is
 * sent through marketingCloudUtils. Only when the send succeeds is it kept in the field and
 * written back to preferences, so it is not sent again after the app restarts. Dispose removes the
 * subscription.
 */
using System;
using System.ComponentModel;
using Galaxie.Core.Data.Model;
using Stingray.UI.Core.API.Utils;

namespace Galaxie.Core.Service {
    /**
     * Stores the relevant attributes of the current session in user preferences.
     * Allows having the data stored even when the app is closed and sends the contact key to MC once the session is created
     */
    public class MarketingCloudHelper : IDisposable {
        private readonly IAccount account;
        private readonly IMarketingCloudUtils marketingCloudUtils;
        private readonly IUserPreference userPreference;
        /// <summary>
        /// Last key the marketing cloud accepted; it starts from preferences, or empty when nothing
        /// was saved.
        /// </summary>
        private string contactKey;

        public MarketingCloudHelper (IUserPreference        userPreference, IMarketingCloudUtils marketingCloudUtils,
                                     IAccount account) {
            this.userPreference = userPreference ?? throw new ArgumentNullException("userPreference");
            this.marketingCloudUtils = marketingCloudUtils ?? throw new ArgumentNullException("marketingCloudUtils");
            this.account = account ?? throw new ArgumentNullException("account");
            // Loading the key here lets AccountOnPropertyChanged skip a Suid that was already sent
            // in an earlier run.
            contactKey = userPreference.GetString("MarketingCloud_ContactKey", "");
            account.PropertyChanged += AccountOnPropertyChanged;
        }

        public void Dispose () {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose (bool disposing) {
            // Runs for both values of disposing, so the account's event no longer points back to
            // this helper.
            account.PropertyChanged -= AccountOnPropertyChanged;
        }

        private void AccountOnPropertyChanged (object sender, PropertyChangedEventArgs e) {
            if (e.PropertyName.Equals("SessionInfo")) {
                var suid = account.SessionInfo?.Suid;
                // A session with no Suid, or one equal to the stored key (such as a refresh with
                // the same Suid), sends nothing.
                if (string.IsNullOrEmpty(suid) || suid == contactKey)
                    return;
                SetContactKey(suid);
            }
        }

        private async void SetContactKey (string suid) {
            var succeeded = await marketingCloudUtils.SetContactKey(suid);
            // On failure neither the field nor preferences change, so the next SessionInfo change
            // with the same Suid tries again.
            if (succeeded) {
                contactKey = suid;
                var userPreferenceEditor = userPreference.Edit();
                userPreferenceEditor.SetString("MarketingCloud_ContactKey", contactKey);
                userPreferenceEditor.ApplyChanges();
            }
        }
    }
}
