/*
 * Builds the confirmation screen shown after a successful sign-in and moves the user on from it.
 * When the base class reports that the provider has loaded, ProviderLoaded copies the account's
 * provider into the shared log-on navigation and builds the subscription sentence, its bold range
 * and the button label for the view. ContinueNavigation runs behind TryToExecuteCommand: it
 * selects a permanent profile when no profile list is shown, signs out of OAuth for one
 * subscription type, then hands control back to the log-on navigation. OnCreate resets that shared
 * navigation state each time the page is created.
 */
using System;
using System.Globalization;
using Communication.Galaxie;
using Galaxie.Core.Account;
using Galaxie.Core.Command;
using Galaxie.Core.Constant;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Resources;
using Galaxie.Core.Service;
using Stingray.UI.Threading;

namespace Galaxie.Core.Page.Model.LoginModels
{
    public class AuthenticationSuccessModel : ProfileSelectionBaseModel
    {
        private readonly IAccountLinker accountLinker;
        private readonly IAccountManager accountManager;

        private string continueButtonLabel;
        private string subscriptionInfoText;

        public AuthenticationSuccessModel(IUIThreadQueue uiThread,
            IAccount account,
            IAccountLinker accountLinker,
            IProfileManager profileManager,
            ILogOnNavigation logOnNavigation,
            IAlertMessage alertMessage,
            IAccountManager accountManager)
            : base(uiThread, account, profileManager, logOnNavigation, alertMessage)
        {
            this.accountLinker = InstanceHolder.Hold(accountLinker);
            this.accountManager = InstanceHolder.Hold(accountManager);
        }

        public bool ShowLegalInfo => !Account.IsStingrayAccount;

        /// <summary>
        /// BoldStartIndex and BoldLength mark the characters of SubscriptionInfoText that hold the
        /// provider name; UpdateSubscriptionInfoText sets both, and a length of 0 means nothing is
        /// bolded.
        /// </summary>
        public int BoldLength { get; private set; }

        public int BoldStartIndex { get; private set; }


        public string ContinueButtonLabel
        {
            get => continueButtonLabel;
            // The private setters raise change notifications so the bound view picks up the text
            // rebuilt in ProviderLoaded.
            private set
            {
                continueButtonLabel = value;
                NotifyPropertyChanged(nameof(ContinueButtonLabel));
            }
        }

        public string SubscriptionInfoText
        {
            get => subscriptionInfoText;
            private set
            {
                subscriptionInfoText = value;
                NotifyPropertyChanged(nameof(SubscriptionInfoText));
            }
        }


        /// <summary>
        /// Because this is async void, callers cannot await it or observe its exceptions;
        /// TryToExecuteCommand gates the whole sequence.
        /// </summary>
        public async void ContinueNavigation()
        {
            if (TryToExecuteCommand())
            {
                if (!ShowProfileList)
                {
                    Status = LoadingStatus.Loading;
                    await accountLinker.SelectPermanentProfile();

                    // The model may be disposed while the await is pending, so the status is only
                    // touched if it is still alive; the navigation below runs either way.
                    if (!IsDisposed)
                    {
                        Status = LoadingStatus.Done;
                    }
                }

                if (Account.SubscriptionType == SubscriptionType.PaidNonTVE)
                {
                    accountManager.LogOutOAuth();
                }

                // The flag is set before ContinueLogOnNavigation so that the next step can read
                // it.
                LogOnNavigation.ShouldSuggestAccountCreationOrUpgrade = true;
                LogOnNavigation.ContinueLogOnNavigation();
            }
        }

        public override void OnCreate()
        {
            base.OnCreate();
            LogOnNavigation.Reset();
        }

        protected override void ProviderLoaded()
        {
            base.ProviderLoaded();
            // Later log-on steps read the provider from the shared navigation, so the account's
            // provider is written there before the text is built.
            LogOnNavigation.SelectedProvider = Account.Provider;
            UpdateSubscriptionInfoText();
        }

        private void UpdateSubscriptionInfoText()
        {
            string subscriptionInfoTemplate;
            // Pairing-code and free-trial accounts share one template; every other subscription
            // type uses the general label.
            switch (Account.SubscriptionType)
            {
                case SubscriptionType.PairingCode:
                case SubscriptionType.FreeTrial:
                    subscriptionInfoTemplate = Strings.PairingCodeSubscriptionInfo;
                    break;
                default:
                    subscriptionInfoTemplate = Strings.AuthnSuccessSubscriptionLabel;
                    break;
            }

            // Convert.ToInt32 rounds to the nearest whole number, with ties going to even: 0.4
            // days gives 0, 0.5 gives 0 and 1.5 gives 2, and any result of 0 or less falls through
            // to the LessThanOne text.
            var remainingDays = Convert.ToInt32(Account.SubscriptionRemainingTime.TotalDays);
            // This is the first of two formatting passes. Slot {0} is refilled with the literal
            // "{0}" and slot {1} gets the day count, so "Your {0} plan: {1} days" becomes "Your
            // {0} plan: 5 days", which still waits for the provider name.
            subscriptionInfoTemplate = 0 < remainingDays
                ? string.Format(CultureInfo.CurrentCulture, subscriptionInfoTemplate, "{0}", remainingDays)
                : string.Format(CultureInfo.CurrentCulture, subscriptionInfoTemplate, "{0}",
                    Strings.LessThanOne);

            // The position of the surviving "{0}" is where the provider name will start. In "Your
            // {0} plan: 5 days" it is 5, and a name of "Acme" gives BoldLength 4, covering
            // characters 5 to 8 of the final text.
            BoldStartIndex = subscriptionInfoTemplate.IndexOf("{0}", StringComparison.Ordinal);
            BoldLength = BoldStartIndex >= 0
                ? SelectedProvider.Name.Length
                : 0;

            // The second pass puts the provider name into the slot found above.
            SubscriptionInfoText = string.Format(CultureInfo.CurrentCulture, subscriptionInfoTemplate,
                SelectedProvider.Name);
            // The label depends on whether a profile list is shown, which matches the branch in
            // ContinueNavigation.
            ContinueButtonLabel = ShowProfileList ? Strings.Continue : Strings.StartGalaxie;
        }
    }
}
