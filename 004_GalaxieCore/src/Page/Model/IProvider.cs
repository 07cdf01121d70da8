/*
 * Provider contract with change notification, exposing the selected provider, its name, colour and
 * white logos and a watermark message, plus calls to force a provider and to look up a logo by
 * DataOption.
 */
using Galaxie.Core.Data.Model;
using System.ComponentModel;
using Communication.Galaxie;

namespace Galaxie.Core.Page.Model
{
	public interface IProvider : INotifyPropertyChanged
	{
		ImageData ProviderLogoColor { get; }

		ImageData ProviderLogoWhite { get; }

		Provider SelectedProvider { get; }

		string SelectedProviderName { get; }

		bool ShowProviderLogo { get; }

		string WatermarkAuthenticationMessage { get; }

		void ForceProvider(Provider provider);

		ImageData TryGetProviderLogo(DataOption logoOption);
	}
}
