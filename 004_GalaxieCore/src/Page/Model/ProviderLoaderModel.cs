/*
 * Forwards every IProvider member to one ProviderModelBehaviour built from the account. The
 * behaviour's events come back through OnProviderPropertyChanged, which calls the subclass hooks
 * and re-raises the same name on this model, so views bound to the model see each change. Resume
 * runs the base resume, then re-reads the provider.
 */
using System.ComponentModel;
using Communication.Galaxie;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Behaviour;
using Stingray.UI.Threading;

namespace Galaxie.Core.Page.Model
{
	/// <summary>
	/// Base of the page models that show a provider (the account's or a forced one). Subclasses pick the
	/// mode in OnCreate; ProviderLoaded runs once a provider is selected, ProviderLoadingChanged when
	/// the loading state changes (by default it drives Status).
	/// </summary>
	public abstract class ProviderLoaderModel : RetryModel, IProvider
	{
		private readonly ProviderModelBehaviour providerBehaviour;

		protected ProviderLoaderModel(IUIThreadQueue uiThread, IAccount account) : base(uiThread)
		{
			Account = account;
			providerBehaviour = InstanceHolder.Hold(new ProviderModelBehaviour(account));
			// Stays subscribed for the model's lifetime; Dispose removes the handler before the
			// base disposal.
			providerBehaviour.PropertyChanged += OnProviderPropertyChanged;
		}

		protected IAccount Account { get; }

		public ProviderLoaderMode ProviderLoaderMode
		{
			get => providerBehaviour.ProviderLoaderMode;
			// The behaviour selects a provider inside this setter, so notifications can fire
			// before it returns.
			set => providerBehaviour.ProviderLoaderMode = value;
		}

		public bool ProviderLoading => providerBehaviour.ProviderLoading;

		public ImageData ProviderLogoColor => providerBehaviour.ProviderLogoColor;

		public ImageData ProviderLogoWhite => providerBehaviour.ProviderLogoWhite;

		public Provider SelectedProvider => providerBehaviour.SelectedProvider;

		public string SelectedProviderName => providerBehaviour.SelectedProviderName;

		public bool ShowProviderLogo => providerBehaviour.ShowProviderLogo;

		public string WatermarkAuthenticationMessage => providerBehaviour.WatermarkAuthenticationMessage;

		public void ForceProvider(Provider provider)
		{
			providerBehaviour.ForceProvider(provider);
		}

		public ImageData TryGetProviderLogo(DataOption logoOption)
		{
			return providerBehaviour.TryGetProviderLogo(logoOption);
		}

		public override void Resume()
		{
			base.Resume();
			providerBehaviour.Resume();
		}

		protected virtual void ProviderLoaded()
		{
		}

		protected virtual void ProviderLoadingChanged()
		{
			// Default mapping: loading shows the loader status, anything else marks the page done.
			Status = ProviderLoading ? LoadingStatus.Loading : LoadingStatus.Done;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				providerBehaviour.PropertyChanged -= OnProviderPropertyChanged;
			base.Dispose(disposing);
		}

		private void OnProviderPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Notifications that arrive after disposal are dropped, so neither hooks nor re-raises
			// reach a disposed model.
			if (IsDisposed)
				return;
			if (e.PropertyName == nameof(ProviderLoading))
				ProviderLoadingChanged();
			else if (e.PropertyName == nameof(SelectedProvider) && SelectedProvider != null)
				ProviderLoaded();
			// Forwarding the name unchanged works because this class exposes the same property
			// names as the behaviour.
			NotifyPropertyChanged(e.PropertyName);
		}
	}
}
