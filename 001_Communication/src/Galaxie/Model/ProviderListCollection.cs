using System.Collections.Generic;

namespace Communication.Galaxie.Model
{
    /// <summary>
    /// A list of providers and the ids of the top ones.
    /// </summary>
    public class ProviderListCollection : DataModel
    {
        public IList<Provider> Providers { get; set; } = new List<Provider>();
        public IList<string> TopProviderIds { get; set; } = new List<string>();
    }
}
