/*
 * Shows a fixed set of slots for the top TV providers, filled from the model's ProviderListItems
 * each time that list changes, plus a button to the full provider list. Each slot's button selects
 * its provider through the model. Pressing back first resets logOnNavigation to the account
 * provider, then defers to the base handling. When this page is the only controller in the
 * navigation stack, its header has no left item.
 */
using System;
using System.Collections.Immutable;
using System.Linq;
using System.Linq.Expressions;
using Galaxie.Core.Command;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Model.LoginModels;
using Galaxie.Core.Resources;
using Stingray.UI.Behavior;
using Stingray.UI.Controller;
using Stingray.UI.Utils;
using Stingray.UI.Widget;
using Strings = Galaxie.Core.Resources.Strings;

namespace Galaxie.Core.Page.Controller.LoginController
{
    public class TopTvProviderController : GalaxieController<TopTvProviderModel, ITopTvProviderView>
    {
        private readonly ILogOnNavigation logOnNavigation;

        public TopTvProviderController(TopTvProviderModel model, ITopTvProviderView viewHolder,
            ControllerConstructorParams constructorParams, ILogOnNavigation logOnNavigation) : base(model, viewHolder, constructorParams)
        {
            this.logOnNavigation = InstanceHolder.Hold(logOnNavigation);
        }

        public override string Title => Strings.TvProviderTopTitle;

        public override bool OnBackPressed()
        {
            // The reset happens before the base call, so it takes effect whatever the base
            // returns.
            logOnNavigation.ResetToAccountProvider();
            return base.OnBackPressed();
        }

        protected override void DoBinding(Binding bindingView)
        {
            base.DoBinding(bindingView);
            bindingView.Bind<TopTvProviderModel, IImmutableList<Provider>>(m => m.ProviderListItems, UpdateProviders);
        }

        protected override void OnCreateHeaderComponents()
        {
            base.OnCreateHeaderComponents();
            // The left header item is removed only when this page is the sole controller in the
            // stack.
            if (NavigationController.Controllers.Count == 1)
            {
                HeaderComponents.LeftNavigationItem = null;
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            NavigationController.Header.Visibility = Stingray.UI.Property.Interface.Visibility.Visible;
        }

        protected override void OnResumeBackgroundSet()
        {
            BackgroundManager.PlayBackgroundVideo();
        }

        protected override void SetupView()
        {
            base.SetupView();
            ViewHolder.AllProvidersButton.SetClickAction(Model.NavigateToProviderFilter);
        }

        private void UpdateProviders(IImmutableList<Provider> old, IImmutableList<Provider> value)
        {
            var containers = ViewHolder.ProviderContainers;
            // The loop is bounded by both lengths. With 8 providers and 6 containers, slots 0 to 5
            // are filled. With 3 providers, only slots 0 to 2 are touched, and the others keep
            // their previous visibility, image and action. ProviderImages and ProviderButtons are
            // indexed alongside, so they need at least as many entries as the slots filled.
            for (int i = 0; i < value.Count && i < containers.Length; i++)
            {
                var currentProvider = value.ElementAt(i);
                // A provider without this logo key keeps whatever image the slot already had.
                if (currentProvider.Logos.TryGetValue(Communication.Galaxie.DataOption.TOP_TV_PROVIDER_LOGO, out var imageData))
                {
                    var image = Image.FromUrl(imageData.Uri.AbsoluteUri);
                    ViewHolder.ProviderImages[i].Image = image;
                }

                // currentProvider is declared inside the loop, so each button's lambda captures
                // its own provider.
                ViewHolder.ProviderButtons[i].SetClickAction(() => Model.SelectProvider(currentProvider));
                containers[i].Visibility = Stingray.UI.Property.Interface.Visibility.Visible;
            }
        }
    }
}
