/*
 * Drives the log-on sequence by asking five strategies, created in the constructor, which step is
 * unfinished, then navigating through the command manager once the steps for the current flow are
 * complete. ContinueLogOnNavigation is the entry point, and each call advances at most one step.
 * It first copies the account's provider once, re-posting itself on the UI thread every
 * PROVIDER_FETCH_DELAY ms while the provider is still being fetched. LogOnFlowType, providerSet
 * and the selected provider are shared state. Reset, ResetToAccountProvider, ChangeProvider and
 * Reauthorize rewrite that state, and the last two continue navigation at once.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Galaxie.Core.Account;
using Galaxie.Core.Constant;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Features;
using Galaxie.Core.Page.DeepLink;
using Galaxie.Core.Setup;
using Stingray.UI.Threading;
using Stingray.UI.Core.API.Utils;
using Stingray.UI.Utils;
using Communication.Galaxie;

namespace Galaxie.Core.Command
{
    public class LogOnNavigation : ILogOnNavigation
    {
        //
        // The time in ms to pause and retry on a delayed provider fetch
        //
        public const int PROVIDER_FETCH_DELAY = 100;

        readonly IAccount account;
        readonly IAccountLinker accountLinker;
        readonly IAccountManager accountManager;
        readonly ILogOnAgreementStrategy agreementStrategy;
        readonly ILogOnAuthorizationStrategy authorizationStrategy;
        readonly ILogOnAutoDetectedProviderStrategy autoDetectedProviderStrategy;
        readonly ICommandManager commandManager;
        readonly FreeModeAvailableFeature freeModeAvailableFeature;
        readonly FreeModeFeature freeModeFeature;
        readonly OnboardingTypeFeature onboardingTypeFeature;
        readonly ILogOnOperatorStrategy operatorStrategy;
        readonly IProviderSplashStrategy providerSplashStrategy;
        readonly IUIThreadQueue uiThread;
        readonly IUserPreference userPreference;
        readonly InstanceHolder instanceHolder = new InstanceHolder();
        /// <summary>
        /// Kept in creation order. The provider setters broadcast through it, and the
        /// auto-detection loops act only on entries that implement
        /// ILogOnAutoDetectedProviderStrategy.
        /// </summary>
        readonly List<ILogOnStrategy> strategies = new List<ILogOnStrategy>();
        readonly IDeepLinker deepLinker;
        
        Provider autoDetectedProvider;
        /// <summary>
        /// Becomes true once the account's provider is copied in, or when ResetToAccountProvider
        /// finds one. While false, ContinueLogOnNavigation runs SetupProvider first. Only Reset
        /// clears it.
        /// </summary>
        bool providerSet;
        Provider selectedProvider;

        public LogOnNavigation(IAccount account, IAccountManager accountManager, ILogOnStrategyFactory strategyFactory, ICommandManager commandManager,
                               IUIThreadQueue uiThread, IFeatureService featureService, IUserPreference userPreference, IDeepLinker deepLinker, IAccountLinker accountLinker)
        {
            this.account = instanceHolder.Hold(account);
            this.accountManager = instanceHolder.Hold(accountManager);
            this.commandManager = instanceHolder.Hold(commandManager);
            this.uiThread = instanceHolder.Hold(uiThread);
            this.userPreference = instanceHolder.Hold(userPreference);
            this.deepLinker = instanceHolder.Hold(deepLinker);
            this.accountLinker = instanceHolder.Hold(accountLinker);

            instanceHolder.Hold(featureService);
            freeModeFeature = instanceHolder.Hold(featureService.GetFeature<FreeModeFeature>());
            freeModeAvailableFeature = instanceHolder.Hold(featureService.GetFeature<FreeModeAvailableFeature>());
            onboardingTypeFeature = instanceHolder.Hold(featureService.GetFeature<OnboardingTypeFeature>());
            
            instanceHolder.Hold(strategyFactory);
            authorizationStrategy = instanceHolder.Hold(strategyFactory.Create<ILogOnAuthorizationStrategy>());
            strategies.Add(authorizationStrategy);
            operatorStrategy = instanceHolder.Hold(strategyFactory.Create<ILogOnOperatorStrategy>());
            strategies.Add(operatorStrategy);
            agreementStrategy = instanceHolder.Hold(strategyFactory.Create<ILogOnAgreementStrategy>());
            strategies.Add(agreementStrategy);
            providerSplashStrategy = instanceHolder.Hold(strategyFactory.Create<IProviderSplashStrategy>());
            strategies.Add(providerSplashStrategy);
            autoDetectedProviderStrategy = instanceHolder.Hold(strategyFactory.Create<ILogOnAutoDetectedProviderStrategy>());
            strategies.Add(autoDetectedProviderStrategy);
        }
        
        public virtual bool CanStartGracePeriod => authorizationStrategy.GracePeriodAvailable;
        public virtual Provider AutoDetectedProvider
        {
            get => autoDetectedProvider;

            set
            {
                // Assigning the current value returns early, so strategies are not notified again.
                if (autoDetectedProvider == value)
                    return;

                autoDetectedProvider = value;
                foreach (var strategy in strategies)
                {
                    if (strategy is ILogOnAutoDetectedProviderStrategy autoDetectedProviderStrategy)
                        autoDetectedProviderStrategy.AutoDetectedProvider = autoDetectedProvider;
                }
            }
        }
        public virtual Provider SelectedProvider
        {
            get => selectedProvider;

            set
            {
                if (selectedProvider == value)
                    return;
                selectedProvider = value;
                // Every strategy receives the new value, including null.
                strategies.ForEach(s => s.SelectedProvider = value);
            }
        }
        public LogOnFlowType LogOnFlowType { get; set; }
        public bool ShouldSuggestAccountCreationOrUpgrade { get; set; }

        public virtual void ChangeProvider()
        {
            LogOnFlowType = LogOnFlowType.Operator;
            // providerSet is left untouched, so the next continuation does not reload the
            // account's provider over the null set here. The operator strategy then runs with no
            // provider.
            ResetUseAutoDetectedProviderOnStrategy();
            SelectedProvider = null;
            ContinueLogOnNavigation();
        }

        public virtual void ContinueLogOnNavigation()
        {
            if (!providerSet)
            {
                // A false result means a fetch is pending and a delayed retry is already posted,
                // so this call stops.
                if (!SetupProvider())
                    return;
            }
            // This brand skips the flow types entirely: it completes log-on when there is a
            // permanent profile, otherwise it goes to the landing page.
            if (AppInformation.Brand == AppBrand.BrareDor)
            {
                if (HasPermanentProfile())
                    CompleteLogOn();
                else
                    commandManager.NavigateToLandingPage(true);
                return;
            }

            // Any other flow type value falls through without navigating.
            switch (LogOnFlowType)
            {
                case LogOnFlowType.Unset:
                    DoUnsetFlow();
                    break;
                case LogOnFlowType.Operator:
                    DoOperatorFlow();
                    break;
            }
        }

        public virtual void Reauthorize()
        {
            LogOnFlowType = LogOnFlowType.Operator;
            SelectedProvider = account.Provider;
            // Set before continuing so that the authorization strategy sees it once the operator
            // flow reaches it.
            authorizationStrategy.Reauthorize = true;
            ContinueLogOnNavigation();
        }

        public virtual void Reset()
        {
            LogOnFlowType = LogOnFlowType.Unset;
            SelectedProvider = null;
            // Nothing navigates here. The next continuation copies the provider from the account
            // again.
            providerSet = false;
            ResetUseAutoDetectedProviderOnStrategy();
        }

        public virtual void ResetToAccountProvider()
        {
            LogOnFlowType = LogOnFlowType.Unset;
            SelectedProvider = account.Provider;
            // With a null account provider, providerSet keeps its previous value.
            if (SelectedProvider != null)
                providerSet = true;
            ResetUseAutoDetectedProviderOnStrategy();
        }

        public virtual void UseAutoDetectedProvider(bool useAutoDetectedProvider)
        {
            // Passing false clears the provider rather than restoring the account's.
            SelectedProvider = useAutoDetectedProvider ? AutoDetectedProvider : null;
            SetUseAutoDetectedProviderOnStrategy(useAutoDetectedProvider);
        }

        public async Task<bool> BypassAuthorizationLinkAccount(string pageID)
        {
            // Passes a null id when no provider is selected. The linker's result is returned
            // unchanged.
            return await accountLinker.TryToLinkAutoDetectedProvider(SelectedProvider?.Id, pageID);
        }

        #region Implementation (IDisposable)

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Assigns the fields directly, bypassing the setters, so no strategy is notified.
                autoDetectedProvider = null;
                selectedProvider = null;
            }
        }

        #endregion

        void CompleteLogOn()
        {
            // Reset first so that any later continuation starts from the Unset flow.
            LogOnFlowType = LogOnFlowType.Unset;
            // Counted on every completion attempt, including those that stop at the agreement
            // step.
            providerSplashStrategy.IncrementTimesAppStarted();
            if (!agreementStrategy.IsStrategyCompleted)
            {
                agreementStrategy.ContinueStrategy();
            }
            else
            {
                if (ShouldSuggestAccountCreationOrUpgrade)
                {
                    // Cleared before navigating, so a suggestion is offered once per request. Only
                    // the home/onboarding branches clear IsAccountLoginInProcess.
                    ShouldSuggestAccountCreationOrUpgrade = false;
                    if (freeModeFeature.FeatureEnabled)
                        commandManager.NavigateToSubscriptionSuggestion();
                    else if (account.LogOnSource == LogOnType.PASSWORDLESS)
                        commandManager.NavigateToCreateAccountSuggestion();
                    else
                    {
                        accountManager.IsAccountLoginInProcess = false;
                        NavigateToHomeOrOnboarding();
                    }
                }
                else
                {
                    accountManager.IsAccountLoginInProcess = false;
                    NavigateToHomeOrOnboarding();
                }
            }
        }


        void DoOperatorFlow()
        {
            // Operator selection comes before authorization. Each call starts at most one
            // strategy, and CompleteLogOn runs only when both report complete.
            if (!operatorStrategy.IsStrategyCompleted)
            {
                operatorStrategy.ContinueStrategy();
            }
            else if (!authorizationStrategy.IsStrategyCompleted)
            {
                authorizationStrategy.ContinueStrategy();
            }
            else
            {
                CompleteLogOn();
            }
        }

        void DoUnsetFlow()
        {
            // The two checks exclude each other. Both need an assigned subscription and differ
            // only on NO_STARTS. An Unassigned subscription matches neither and falls to the
            // free-mode or landing-page branches.
            if (NeedPermanentProfileSelection())
                commandManager.NavigateToPermanentProfileSelection();
            else if (HasPermanentProfile())
            {
                if (!autoDetectedProviderStrategy.IsStrategyCompleted)
                {
                    autoDetectedProviderStrategy.ContinueStrategy();
                }
                else if (providerSplashStrategy.CanShowSplash && !providerSplashStrategy.IsStrategyCompleted)
                {
                    providerSplashStrategy.ContinueStrategy();
                }
                else
                {
                    CompleteLogOn();
                }
            }
            else if (freeModeAvailableFeature.FeatureEnabled)
                commandManager.GoBackToSplashPage();
            else
            {
                // Switched so that the next continuation from the landing page runs the operator
                // flow.
                LogOnFlowType = LogOnFlowType.Operator;
                commandManager.NavigateToLandingPage(true);
            }
        }

        bool HasPermanentProfile()
        {
            // For example, an assigned subscription with NO_STARTS set returns false, and
            // NeedPermanentProfileSelection returns true instead.
            return account.SubscriptionType != SubscriptionType.Unassigned
                && !account.SessionProperties.HasFlag(SessionProperties.NO_STARTS);
        }

        void NavigateToHomeOrOnboarding()
        {
            // The preference defaults to true, so onboarding shows when the key was never written.
            // Writing false first limits onboarding to once.
            if (onboardingTypeFeature.ShowOnboarding && userPreference.GetBool("showOnboarding", true))
            {
                lock (userPreference)
                {
                    IUserPreferenceEditor editor = userPreference.Edit();
                    editor.SetBool("showOnboarding", false);
                    editor.ApplyChanges();
                }
                // A pending deep link is discarded whenever onboarding is shown.
                if (deepLinker.HasWaitingDeepLink())
                    deepLinker.ClearWaitingDeepLink();
                commandManager.NavigateToOnboarding();
            }
            else
            {
                commandManager.NavigateToHome();
            }
        }

        bool NeedPermanentProfileSelection()
        {
            return account.SubscriptionType != SubscriptionType.Unassigned && account.SessionProperties.HasFlag(SessionProperties.NO_STARTS);
        }

        void ResetUseAutoDetectedProviderOnStrategy()
        {
            foreach (var strategy in strategies)
            if (strategy is ILogOnAutoDetectedProviderStrategy autoDetectedProviderStrategy)
                autoDetectedProviderStrategy.Reset();
        }

        bool SetupProvider()
        {
            // During a fetch, nothing is copied and providerSet stays false, so the next attempt
            // checks again.
            if (accountManager.IsProviderBeingFetched)
            {
                WaitForProviderPromise();
                return false;
            }

            SelectedProvider = account.Provider;
            providerSet = true;
            return true;
        }

        void SetUseAutoDetectedProviderOnStrategy(bool useAutoDetectedProvider)
        {
            foreach (var strategy in strategies)
            if (strategy is ILogOnAutoDetectedProviderStrategy autoDetectedProviderStrategy)
                autoDetectedProviderStrategy.UseAutoDetectedProvider(useAutoDetectedProvider);
        }

        void WaitForProviderPromise()
        {
            // For example, a fetch lasting 250 ms is checked again at about 100, 200 and 300 ms.
            // Each retry is a full ContinueLogOnNavigation, and the one after the fetch ends
            // proceeds.
            uiThread.PostDelayed(ContinueLogOnNavigation, PROVIDER_FETCH_DELAY);
        }
    }
}
