/*
 * Lets the user accept or decline automatic authorization for the provider already selected in
 * logOnNavigation. Accepting calls BypassAuthorizationLinkAccount and continues log-on navigation
 * only on success. Declining logs the cancellation and navigates back. The view must call
 * FetchBackground, which reads the large preauthorized offer to fill the buttons and the
 * background image URI. Loading then ends either in FetchBackground or in OnBackgroundFetched.
 */
using Galaxie.Core.Account;
using Galaxie.Core.Command;
using Galaxie.Core.Constant;
using Galaxie.Core.Data.Model;
using Stingray.UI.Threading;
using System;

namespace Galaxie.Core.Page.Model.LoginModels
{
    public class AutomaticAuthorizationModel : LoadModel
    {
        private readonly IAccountLinker accountLinker;
        private readonly ICommandManager commandManager;
        private readonly ILogOnNavigation logOnNavigation;

        private ButtonDetails buttonNo;
        private ButtonDetails buttonYes;

        private Uri providerBackgroundImageUri;

        public AutomaticAuthorizationModel(IUIThreadQueue uiThread, ICommandManager commandManager,
            ILogOnNavigation logOnNavigation, IAccountLinker accountLinker) : base(uiThread)
        {
            this.accountLinker = InstanceHolder.Hold(accountLinker);
            this.commandManager = InstanceHolder.Hold(commandManager);
            this.logOnNavigation = InstanceHolder.Hold(logOnNavigation);
        }

        /// <summary>
        /// Setters in this class raise change notifications only when the value actually changes.
        /// </summary>
        public ButtonDetails ButtonNo
        {
            get { return buttonNo; }
            private set
            {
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
        /// Pass-through to the provider shared with the other log-on pages; reading and writing
        /// here both act on logOnNavigation.
        /// </summary>
        public Provider SelectedProvider
        {
            get { return logOnNavigation.SelectedProvider; }
            set { logOnNavigation.SelectedProvider = value; }
        }

        private static string PageId
        {
            // Page identifier sent with the link attempt and the cancellation log.
            get { return "page_preauthorization"; }
        }


        /// <summary>
        /// On failure no navigation happens, so the user stays on this page with loading turned
        /// off.
        /// </summary>
        public async void AcceptAutomaticAuthorizationProvider()
        {
            if (TryToExecuteCommand())
            {
                Status = LoadingStatus.Loading;

                // Attempt the link
                bool success = await logOnNavigation.BypassAuthorizationLinkAccount(PageId);

                // The page may have been disposed during the await, so nothing further is touched.
                if (IsDisposed)
                {
                    return;
                }
                
                // If successful, contine on.
                if (success)
                {
                    logOnNavigation.ContinueLogOnNavigation();
                }

                // Always turn off loading.
                Status = LoadingStatus.Done;
            }
        }

        public void DeclineAutomaticAuthorization()
        {
            if (TryToExecuteCommand())
            {
                // Logs the cancellation against the currently selected provider's id before
                // leaving the page.
                accountLinker.LogAutoDetectedProviderAuthorizationCancelled(logOnNavigation.SelectedProvider.Id,
                    PageId);
                commandManager.NavigateBack();
            }
        }

        public void FetchBackground()
        {
            if (logOnNavigation.SelectedProvider?.PreauthorizedOffersWithDetails != null)
            {
                PreAuthorizedOffer offer;
                logOnNavigation.SelectedProvider.PreauthorizedOffersWithDetails.TryGetValue(Communication.Galaxie.DataOption.PreauthorizedOfferLarge, out offer);
                if (offer != null)
                {
                    ButtonYes = offer.ButtonYes;
                    // Both buttons always come from the offer here; no provider setting hides the
                    // No button.
                    ButtonNo = offer.ButtonNo;
                }

                // When there is no offer or no image URI, loading ends immediately; otherwise it
                // waits for the view to call OnBackgroundFetched.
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

        public void OnBackgroundFetched()
        {
            Status = LoadingStatus.Done;
        }
    }
}
