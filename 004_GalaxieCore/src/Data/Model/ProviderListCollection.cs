/*
 * Keeps three lists of providers, all starting empty: all providers, visible providers and top
 * providers. Each is replaced as a whole and notifies on assignment. Nothing here derives one list
 * from another, so the code that fills them must keep them consistent. Both lookups search only
 * AllProviders.
 */
using System.Collections.Immutable;
using System.Linq;

namespace Galaxie.Core.Data.Model;

public class ProviderListCollection : DataModelExtension
{
	private IImmutableList<Provider> providers;

	private IImmutableList<Provider> topProviders;

	private IImmutableList<Provider> visibleProviders;

	public IImmutableList<Provider> AllProviders
	{
		get
		{
			return providers;
		}
		internal set
		{
			providers = value;
			NotifyPropertyChanged("AllProviders");
		}
	}

	public IImmutableList<Provider> Providers
	{
		get
		{
			return visibleProviders;
		}
		internal set
		{
			visibleProviders = value;
			NotifyPropertyChanged("Providers");
		}
	}

	public IImmutableList<Provider> TopProviders
	{
		get
		{
			return topProviders;
		}
		internal set
		{
			topProviders = value;
			NotifyPropertyChanged("TopProviders");
		}
	}

	public ProviderListCollection()
	{
		providers = ImmutableList<Provider>.Empty;
		topProviders = ImmutableList<Provider>.Empty;
		visibleProviders = ImmutableList<Provider>.Empty;
	}

	public virtual Provider? GetProviderById(string providerId)
	{
		// Returns the first provider in AllProviders whose Id equals providerId by ordinal string
		// equality, or null if none match; hidden providers are found too.
		return providers.FirstOrDefault((Provider p) => p.Id == providerId);
	}

	public Provider? GetGalaxieProvider()
	{
		// Returns the first provider in AllProviders with IsStingray set, or null; if several
		// match, list order decides.
		return providers.FirstOrDefault((Provider col) => col.IsStingray);
	}
}
