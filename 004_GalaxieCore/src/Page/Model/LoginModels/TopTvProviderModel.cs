/*
 * Shows the short list of top TV providers for log-on. The provider collection is requested on
 * create and again on each retry, and Status moves to Loading and then to Done or to the error
 * state set by SetErrorStatus. Only the collection's TopProviders reach the page, through a
 * property that raises change notification. Picking a provider stores it on the shared log-on
 * navigation and continues the log-on flow; a separate action opens the provider filter page.
 */
using System.Collections.Immutable;
using Communication.Galaxie.Model;
using Galaxie.Core.Account;
using Galaxie.Core.Command;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Service;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Provider = Galaxie.Core.Data.Model.Provider;
using ProviderListCollection = Galaxie.Core.Data.Model.ProviderListCollection;


namespace Galaxie.Core.Page.Model.LoginModels
{
    public class TopTvProviderModel : RetryModel
    {
        private readonly IAccountManager accountManager;
        private readonly IAlertMessage alertMessage;
        private readonly ICommandManager commandManager;
        private readonly ILogOnNavigation logOnNavigation;

        /// <summary>
        /// Stays null until the first load succeeds, and is cleared again on dispose.
        /// </summary>
        private IImmutableList<Provider> providerListItems;

        public TopTvProviderModel(
            IUIThreadQueue uiThread,
            ICommandManager commandManager,
            IAccountManager accountManager,
            ILogOnNavigation logOnNavigation,
            IAlertMessage alertMessage
        ) : base(uiThread)
        {
            this.logOnNavigation = InstanceHolder.Hold(logOnNavigation);
            this.commandManager = InstanceHolder.Hold(commandManager);
            this.accountManager = InstanceHolder.Hold(accountManager);
            this.alertMessage = InstanceHolder.Hold(alertMessage);
            
        }

        /// <summary>
        /// The setter always raises a change notification, even when the same list is assigned
        /// again.
        /// </summary>
        public IImmutableList<Provider> ProviderListItems
        {
            get
            {
                return providerListItems;
            }
            internal set
            {
                providerListItems = value;
                NotifyPropertyChanged("ProviderListItems");
            }
        }

        public void NavigateToProviderFilter()
        {
            if (TryToExecuteCommand())
            {
                commandManager.NavigateToProviderFilter();
            }
        }


        /// <summary>
        /// The base OnCreate runs before the first load.
        /// </summary>
        public override void OnCreate()
        {
            base.OnCreate();
            LoadData();
        }

        /// <summary>
        /// A retry repeats the same request as creation; the list already shown stays in place
        /// until the new result arrives.
        /// </summary>
        public override void Retry()
        {
            base.Retry();
            LoadData();
        }

        /// <summary>
        /// The selected provider is written to the shared log-on navigation before
        /// ContinueLogOnNavigation, which reads it from there.
        /// </summary>
        public void SelectProvider(Provider provider)
        {
            if (TryToExecuteCommand())
            {
                logOnNavigation.SelectedProvider = provider;
                logOnNavigation.ContinueLogOnNavigation();
            }
        }

        /// <summary>
        /// Drops the list reference on explicit dispose before the base class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                providerListItems = null;
            }

            base.Dispose(disposing);
        }
        /// <summary>
        /// Status is set to Loading before the request, so the error handler or the success
        /// delegate always moves it on from there.
        /// </summary>
        private void LoadData()
        {
            Status = LoadingStatus.Loading;
            Promise<ProviderListCollection, Error> requestAllProviders = accountManager.RequestProviderListCollection();
            requestAllProviders.OnThen += delegate (ProviderListCollection collection)
                {
                    ProviderListItems = collection.TopProviders;

                    Status = LoadingStatus.Done;
                };
            requestAllProviders.OnOtherwise += SetErrorStatus;
        }
    }
}
