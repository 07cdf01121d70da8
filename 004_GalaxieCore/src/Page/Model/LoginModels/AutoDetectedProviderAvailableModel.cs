/*
 * Offers the user a link with a provider that was detected automatically, and lets them accept or
 * decline it. OnCreate saves the current log-on flow type before anything else so that a decline
 * can restore it. OnCreate then reads the large preauthorized offer to fill the Yes/No buttons and
 * the background image URI. Accepting either attempts the link or, when the provider has no
 * automatic authorization, switches to the Operator flow. All of these paths act on the state
 * shared through logOnNavigation. Loading ends in FetchBackground when there is no image to show;
 * otherwise it ends when the view calls OnBackgroundFetched.
 */
using System;
using System.Globalization;
using Stingray.UI.Threading;
using Galaxie.Core.Account;
using Galaxie.Core.Command;
using Galaxie.Core.Constant;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Resources;
using Communication.Segment;
using Communication.Segment.SegmentLogs;

namespace Galaxie.Core.Page.Model.LoginModels
{
    public class AutoDetectedProviderAvailableModel : LoadModel
    {
        private readonly IAccountLinker accountLinker;
        private readonly ICommandManager commandManager;
        private readonly ILogOnNavigation logOnNavigation;
        private readonly ISegmentLogger segmentLogger;

        private ButtonDetails buttonNo;
        private ButtonDetails buttonYes;

        private Uri providerBackgroundImageUri;
        /// <summary>
        /// Captured in OnCreate and written back to logOnNavigation by
        /// DeclineAutoDetectedProviderOffer.
        /// </summary>
        private LogOnFlowType savedLogOnFlowType;

        public AutoDetectedProviderAvailableModel(IUIThreadQueue uiThread, ICommandManager commandManager, ILogOnNavigation logOnNavigation, IAccountLinker accountLinker, ISegmentLogger segmentLogger) : base(uiThread)
        {
            this.logOnNavigation = InstanceHolder.Hold(logOnNavigation);
            this.commandManager = InstanceHolder.Hold(commandManager);
            this.accountLinker = InstanceHolder.Hold(accountLinker);
            this.segmentLogger = InstanceHolder.Hold(segmentLogger);
        }

        public Provider AutoDetectedProvider
        {
            get { return logOnNavigation.AutoDetectedProvider; }
        }

        public string LinkWithAutoDetectedProviderButtonText
        {
            // Inserts the provider name into the localized format string using the current
            // culture.
            get { return string.Format(CultureInfo.CurrentCulture, Strings.PreauthorizationLinkWithProvider, AutoDetectedProvider.Name); }
        }

        public ButtonDetails ButtonNo
        {
            get { return buttonNo; }
            private set
            {
                // Assigning the value already held raises no change notification.
                if (value == buttonNo)
                {
                    return;
                }

                buttonNo = value;
                NotifyPropertyChanged();
            }
        }

        public ButtonDetails ButtonYes
        {
            get { return buttonYes; }
            private set
            {
                if (value == buttonYes)
                {
                    return;
                }

                buttonYes = value;
                NotifyPropertyChanged();
            }
        }

        public Uri ProviderBackgroundImageUri
        {
            get { return providerBackgroundImageUri; }
            private set
            {
                if (value == providerBackgroundImageUri)
                {
                    return;
                }

                providerBackgroundImageUri = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Page identifier passed to the account linker with the link and cancellation calls.
        /// </summary>
        private static string PageId
        {
            get { return "PreauthorizationAvailable"; }
        }

        /// <summary>
        /// Order matters: the flow type saved in OnCreate is restored before
        /// ContinueLogOnNavigation, so navigation resumes in the flow that was active before this
        /// page.
        /// </summary>
        public void DeclineAutoDetectedProviderOffer()
        {
            if (TryToExecuteCommand())
            {
                accountLinker.LogAutoDetectedProviderAuthorizationCancelled(AutoDetectedProvider.Id, PageId);
                logOnNavigation.UseAutoDetectedProvider(false);
                logOnNavigation.LogOnFlowType = savedLogOnFlowType;

                logOnNavigation.ContinueLogOnNavigation();
            }
        }

        /// <summary>
        /// Marks the auto-detected provider as chosen before branching, so both branches continue
        /// with that choice recorded in logOnNavigation.
        /// </summary>
        public async void LinkWithAutoDetectedProvider()
        {
            if (TryToExecuteCommand())
            {
                logOnNavigation.UseAutoDetectedProvider(true);
                Status = LoadingStatus.Loading;

                // Providers without automatic authorization skip the link call entirely and hand
                // off to the Operator log-on flow.
                if (AutoDetectedProvider.AutoDetectedAuthorizationAvailable)
                {
                    bool success =
                            await accountLinker.TryToLinkAutoDetectedProvider(AutoDetectedProvider?.Id, PageId);

                    // The page can be disposed while the link call is awaited; returning here
                    // avoids tracking, navigating or touching Status afterwards.
                    if (IsDisposed)
                    {
                        return;
                    }

                    if (success)
                    {
                        segmentLogger.Track(new LogOperatorAuthorizationCompleted(OperatorAuthorizationType.Preauthorized));
                        commandManager.NavigateToAuthenticationSuccess((AuthorizationMode.AutoDetectedProvider));
                    }
                    else
                    {
                        // The failure is tracked with a reason string and the selected provider's
                        // id, and the user stays on this page once loading ends.
                        segmentLogger.Track(new LogOperatorAuthorizationFailed(OperatorAuthorizationType.Preauthorized, "LinkToAutoDetectedProviderFailed", "", logOnNavigation.SelectedProvider.Id));
                    }

                    Status = LoadingStatus.Done;
                }
                else 
                {
                    logOnNavigation.LogOnFlowType = LogOnFlowType.Operator;
                    logOnNavigation.ContinueLogOnNavigation();

                    Status = LoadingStatus.Done;
                }
            }
        }


        /// <summary>
        /// Called by the view once the background image has loaded, ending the loading state that
        /// FetchBackground left open.
        /// </summary>
        public void OnBackgroundFetched()
        {
            Status = LoadingStatus.Done;
        }

        public override void OnCreate()
        {
            base.OnCreate();

            // save this here in case we navigate from PreauthorizationWelcome to fill out the form
            // and we want to be able to abandon the flow
            savedLogOnFlowType = logOnNavigation.LogOnFlowType;

            FetchBackground();
        }

        private void FetchBackground()
        {
            // The offers dictionary is keyed by data option, and only the large preauthorized
            // offer is used here.
            if (AutoDetectedProvider?.PreauthorizedOffersWithDetails != null)
            {
                PreAuthorizedOffer offer;
                AutoDetectedProvider.PreauthorizedOffersWithDetails.TryGetValue(Communication.Galaxie.DataOption.PreauthorizedOfferLarge, out offer);
                if (offer != null)
                {
                    ButtonYes = offer.ButtonYes;
                    // The No button appears only when the provider allows choosing another
                    // provider; otherwise it is cleared to null.
                    ButtonNo = AutoDetectedProvider.CanSelectOtherProvider ? offer.ButtonNo : null;
                }

                // With no offer, the null-conditional chain yields null and loading ends here;
                // when an image URI exists, loading stays open until OnBackgroundFetched.
                if (offer?.ImageData.Uri != null)
                {
                    ProviderBackgroundImageUri = offer.ImageData.Uri;
                }
                else
                {
                    Status = LoadingStatus.Done;
                }
            }
            else
            {
                Status = LoadingStatus.Done;
            }
        }
    }
}
