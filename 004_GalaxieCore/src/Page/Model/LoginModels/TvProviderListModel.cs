/*
 * Lists every TV provider as a cell and lets the user filter it by name. LoadData turns each
 * provider in the collection into a ProviderCellModel and stores the finished list both as
 * ItemList and as providerAllItems, the unfiltered source that UpdateFilteredList searches. Each
 * cell's primary action first raises OnProviderClick and then records the provider on the shared
 * log-on navigation and continues log-on. Loading runs on create and again on retry.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Globalization;
using System.Linq;
using Communication.Galaxie.Model;
using Galaxie.Core.Account;
using Galaxie.Core.Command;
using Galaxie.Core.Constant;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.List.Model;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Stingray.UI.Widget;
using Provider = Galaxie.Core.Data.Model.Provider;
using ProviderListCollection = Galaxie.Core.Data.Model.ProviderListCollection;


namespace Galaxie.Core.Page.Model.LoginModels
{
    public class TvProviderListModel : ListModel<ICellModel>
    {
        private readonly IAccountManager accountManager;
        private readonly ILogOnNavigation logOnNavigation;

        /// <summary>
        /// The full, unfiltered cell list; it stays null until the first successful load, and
        /// filtering always starts from it rather than from the currently shown ItemList.
        /// </summary>
        private IImmutableList<ICellModel> providerAllItems;

        public TvProviderListModel(
            IUIThreadQueue uiThread,
            IAccountManager accountManager,
            ILogOnNavigation logOnNavigation
        ) : base(uiThread)
        {
            this.accountManager = InstanceHolder.Hold(accountManager);
            this.logOnNavigation = InstanceHolder.Hold(logOnNavigation);
        }

        /// <summary>
        /// Optional hook raised by every cell before navigation; a null value is skipped.
        /// </summary>
        public Action OnProviderClick { get; set; }

        public void NavigateToLinkToProvider(Provider aCurrentProvider)
        {
            if (TryToExecuteCommand())
            {
                logOnNavigation.SelectedProvider = aCurrentProvider;
                logOnNavigation.ContinueLogOnNavigation();
            }
        }

        public override void OnCreate()
        {
            base.OnCreate();
            LoadData();
        }

        /// <summary>
        /// Matching is a substring test using the invariant culture, ignoring case and non-spacing
        /// marks, so "cafe" finds "Café" and "TV" finds "my tv plus". The original order of the
        /// list is kept.
        /// </summary>
        public void UpdateFilteredList(string inputText)
        {
            // Null or empty text restores the full list, which is still null if nothing has loaded
            // yet.
            if (string.IsNullOrEmpty(inputText))
            {
                ItemList = providerAllItems;
                return;
            }

            // With text typed before the first load finishes, ItemList is left as it is.
            if (providerAllItems != null)
            {
                var filteredList = new List<ICellModel>();
                // The cast holds because LoadData only ever adds ProviderCellModel items to the
                // list.
                foreach (var provider in providerAllItems.Where(provider => CultureInfo.InvariantCulture.CompareInfo.IndexOf(((ProviderCellModel)provider).Provider.Name, inputText,
                             CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace) >= 0))
                {
                    filteredList.Add(provider);
                }

                ItemList = filteredList.ToImmutableList();
            }
        }

        public override void Retry()
        {
            base.Retry();
            LoadData();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                providerAllItems = null;
                ItemList = null;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// A successful reload replaces ItemList with the full list, whatever filter text is
        /// currently entered.
        /// </summary>
        private void LoadData()
        {
            Status = LoadingStatus.Loading;

            Promise<ProviderListCollection, Error> requestProviders = accountManager.RequestProviderListCollection();
            requestProviders.OnThen += delegate (ProviderListCollection collection)
                {
                    var list = new List<ICellModel>();
                    foreach (Provider provider in collection.Providers)
                    {
                        var model = new ProviderCellModel
                        {
                            Provider = provider,
                            Id = provider.Id,
                            ItemType = 13,
                            PrimaryAction = delegate
                            {
                                OnProviderClick?.Invoke();
                                NavigateToLinkToProvider(provider);
                            }
                        };

                        list.Add(model);
                    }

                    ItemList = list.ToImmutableList();
                    // The same immutable list is kept as the filter source, so later filtering
                    // never narrows an already filtered result.
                    providerAllItems = ItemList;
                    Status = LoadingStatus.Done;
                };
            requestProviders.OnOtherwise += delegate (Error error)
                {
                    SetErrorStatus(error);
                };
        }

    }
}
