/*
 * Builds the provider lists from a received provider collection. Providers whose service is
 * unavailable are dropped before parsing, and the rest are parsed once each and kept in
 * AllProviders. Those still visible after parsing also go into Providers. TopProviders is then
 * resolved against the parsed list from the ids the server sends, in that order.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Data.ModelParser
{
    using Communication.Galaxie.Model;
    using Provider = Galaxie.Core.Data.Model.Provider;



    class ModelParserProviderListCollection : ModelParserNotStorable<Data.Model.ProviderListCollection, Communication.Galaxie.Model.ProviderListCollection>
    {
        public ModelParserProviderListCollection ( IModelParserFactory modelParserFactory ) : base ( modelParserFactory )
        {
        }

        protected override void OnParse ( Data.Model.ProviderListCollection model, Communication.Galaxie.Model.ProviderListCollection communicationModel )
        {
            ModelParserProvider modelParserProvider = ModelParserFactory.GetParser<ModelParserProvider> ();

            List<Provider> modelParserProviderList = new List<Provider>();
            List<Provider> modelParserVisibleProviderList = new List<Provider>();
            // Visibility is read after parsing because the provider parser can hide a provider
            // that has no usable link mode.
            foreach ( Communication.Galaxie.Model.Provider communicationModelProvider in communicationModel.Providers.Where(p => p.ServiceAvailable).ToList())
            {
                Provider provider = modelParserProvider.Parse(communicationModelProvider);
                modelParserProviderList.Add(provider);
                if ( provider.Visible )
                {
                    modelParserVisibleProviderList.Add(provider);
                }
            }
            model.AllProviders = modelParserProviderList.ToImmutableList();
            model.Providers = modelParserVisibleProviderList.ToImmutableList ();
            List<Provider> topProviderList = new List<Provider> ();

            foreach ( string topProviderId in communicationModel.TopProviderIds )
            {
                // The lookup searches all parsed providers, hidden ones included. Ids with no
                // parsed provider, such as one whose service is unavailable, are skipped, and a
                // repeated id adds the same provider again.
                Provider provider = modelParserProviderList.FirstOrDefault ( p => p.Id == topProviderId );
                if ( provider != null )
                {
                    topProviderList.Add ( provider );
                }
            }
            model.TopProviders = topProviderList.ToImmutableList ();
        }
    }
}
