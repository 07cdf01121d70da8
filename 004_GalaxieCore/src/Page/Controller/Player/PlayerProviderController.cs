/*
 * Decides how the player page header presents the content provider and keeps it current. The view,
 * the model, the account and the free-mode feature each feed one handler,
 * UpdateProviderVisibility, which reads their current state and pushes a header type and a
 * reactivation flag to the view. The view must be supplied through Initialize before any of these
 * triggers can fire.
 */
using System;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Features;
using Galaxie.Core.Page.Model.Player;
using Galaxie.Core.Page.View.Player;
using Galaxie.Core.Setup;
using Stingray.UI.Utils;

namespace Galaxie.Core.Page.Controller.Player
{
    internal class PlayerProviderController : IPlayerProviderController
    {
        private readonly IAccount account;
        private readonly FreeModeFeature freeModeFeature;
        /// <summary>
        /// The constructor passes the model and the account through this holder, and DoBinding
        /// later adds its binding, so one Dispose of the holder covers all three.
        /// </summary>
        private readonly InstanceHolder instanceHolder;
        private readonly IPlayerProviderModel model;
        private Binding binding;

        private IPlayerViewProvider view;

        public PlayerProviderController(
            IPlayerProviderModel model,
            IAccount account,
            IFeatureService featureService
        )
        {
            instanceHolder = new InstanceHolder();
            this.model = instanceHolder.Hold(model);
            this.account = instanceHolder.Hold(account);
            // The feature is looked up once here, so later enable or disable changes reach this
            // class only through its OnFeatureChanged event.
            freeModeFeature = featureService.GetFeature<FreeModeFeature>();
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void Initialize(IPlayerViewProvider playerViewProvider)
        {
            // The view is stored first because SetupView subscribes to its events and every
            // visibility update writes to it.
            view = playerViewProvider;
            SetupView();
            DoBinding();
        }

        protected void Dispose(bool disposing)
        {
            if (disposing) {
                // Handlers are removed before the holder is disposed, so neither the feature nor
                // the account keeps calling into this instance.
                freeModeFeature.OnFeatureChanged -= OnFreeModeFeatureChanged;
                account.PropertyChanged -= OnAccountPropertyChanged;
                instanceHolder.Dispose();
            }
        }

        protected void DoBinding()
        {
            binding = new Binding();
            // Re-runs the header logic whenever the model reports a change to ShowProviderLogo.
            binding.Bind(
                nameof(IPlayerProviderModel.ShowProviderLogo),
                UpdateProviderVisibility
            );
            binding.BindingSource = model;
            instanceHolder.Hold(binding);
        }

        protected void SetupView()
        {
            view.NavigateToPage += model.NavigateToPage;
            freeModeFeature.OnFeatureChanged += OnFreeModeFeatureChanged;
            account.PropertyChanged += OnAccountPropertyChanged;
        }

        private void OnAccountPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only Email changes count; any other account property change leaves the header alone.
            if (e.PropertyName == nameof(IAccount.Email)) {
                UpdateProviderVisibility();
            }
        }

        private void OnFreeModeFeatureChanged(object? sender, EventArgs e)
        {
            UpdateProviderVisibility();
        }

        private void UpdateProviderVisibility()
        {
            // Worked out once and passed to every branch, so the notice depends only on the logon
            // source and the brand, never on free mode or the logo.
            bool showReactivationNotice =
                (account.LogOnSource == Communication.Galaxie.LogOnType.DuospaceSso)
                && AppInformation.Brand != Communication.Galaxie.AppBrand.MyCanalDe;
            // Free mode takes priority: NoProvider is shown even when the model has a logo.
            if (freeModeFeature.FeatureEnabled) {
                // Hide the provider in free mode
                ProviderHeaderType providerHeaderType = ProviderHeaderType.NoProvider;
                view.SetProviderVisibility(providerHeaderType, showReactivationNotice);
            } else {
                // Update the header according to the provider
                if (model.ShowProviderLogo)
                {
                    ImageData? imageData = model.ProviderLogoWhite;
                    if (imageData is not null) {
                        // Load the provider image
                        view.SetProviderLogo(imageData.Uri);
                        view.SetProviderVisibility(ProviderHeaderType.ProviderLogo, showReactivationNotice);
                    } else {
                        // Display the provider name if there is no logo available
                        view.SetProviderName(model.SelectedProviderName);
                        view.SetProviderVisibility(ProviderHeaderType.ProviderName, showReactivationNotice);
                    }
                } else {
                    // When the model asks for no logo, the header type is Unknown rather than
                    // NoProvider.
                    view.SetProviderVisibility(ProviderHeaderType.Unknown, showReactivationNotice);
                }
            }
        }
    }
}
