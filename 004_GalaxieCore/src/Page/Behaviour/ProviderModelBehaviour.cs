using System;
using System.ComponentModel;
using Communication.Galaxie;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Model;
using Stingray.UI.Utils;

namespace Galaxie.Core.Page.Behaviour
{
	/// <summary>
	/// Follows the provider a page shows: the account's provider, or one forced by the page. Logos and
	/// names are read from the selected provider; a change is announced through PropertyChanged.
	/// </summary>
	public class ProviderModelBehaviour : NotifyProperty, IProvider
	{
		private readonly IAccount account;
		private Provider forcedProvider;
		private ProviderLoaderMode providerLoaderMode;
		private Provider selectedProvider;

		public ProviderModelBehaviour(IAccount account)
		{
			this.account = account;
			if (account != null)
				account.PropertyChanged += OnAccountPropertyChanged;
		}

		/// <summary>Called after the selected provider changed (e.g. to refresh a background).</summary>
		public Action UpdateProviderBackground { get; set; }

		public ProviderLoaderMode ProviderLoaderMode
		{
			get => providerLoaderMode;
			set
			{
				providerLoaderMode = value;
				UpdateSelectedProvider();
			}
		}

		/// <summary>
		/// True while the selected provider is being fetched. The provider comes from the account or
		/// from the page (both already loaded), so nothing is fetched here and this stays false.
		/// </summary>
		public bool ProviderLoading => false;

		public ImageData ProviderLogoColor => TryGetProviderLogo(DataOption.ProviderLogoColorMedium);

		public ImageData ProviderLogoWhite => TryGetProviderLogo(DataOption.ProviderLogoWhiteMedium);

		public Provider SelectedProvider => selectedProvider;

		public string SelectedProviderName => selectedProvider?.Name;

		public bool ShowProviderLogo => selectedProvider != null && !selectedProvider.IsStingray
			&& (ProviderLogoColor != null || ProviderLogoWhite != null);

		public string WatermarkAuthenticationMessage => selectedProvider?.WatermarkAuthenticationMessage;

		public void ForceProvider(Provider provider)
		{
			forcedProvider = provider;
			if (providerLoaderMode == ProviderLoaderMode.ForceProvider)
				UpdateSelectedProvider();
		}

		public ImageData TryGetProviderLogo(DataOption logoOption)
		{
			if (selectedProvider?.Logos == null)
				return null;
			return selectedProvider.Logos.TryGetValue(logoOption, out var imageData) ? imageData : null;
		}

		/// <summary>Reads the account's provider again (it may have changed while the page was hidden).</summary>
		public void Resume()
		{
			UpdateSelectedProvider();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && account != null)
				account.PropertyChanged -= OnAccountPropertyChanged;
			base.Dispose(disposing);
		}

		private void OnAccountPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (providerLoaderMode == ProviderLoaderMode.AccountProvider
				&& (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == nameof(IAccount.Provider)))
				UpdateSelectedProvider();
		}

		private void UpdateSelectedProvider()
		{
			Provider provider;
			switch (providerLoaderMode)
			{
				case ProviderLoaderMode.AccountProvider:
					provider = account?.Provider;
					break;
				case ProviderLoaderMode.ForceProvider:
					provider = forcedProvider ?? account?.Provider;
					break;
				default:
					return;
			}

			if (ReferenceEquals(provider, selectedProvider))
				return;
			selectedProvider = provider;
			UpdateProviderBackground?.Invoke();
			NotifyPropertyChanged(nameof(SelectedProvider));
			NotifyPropertyChanged(nameof(SelectedProviderName));
			NotifyPropertyChanged(nameof(ProviderLogoColor));
			NotifyPropertyChanged(nameof(ProviderLogoWhite));
			NotifyPropertyChanged(nameof(ShowProviderLogo));
			NotifyPropertyChanged(nameof(WatermarkAuthenticationMessage));
		}
	}
}
