using System.Collections.Generic;

namespace Communication.Galaxie.Model
{
    /// <summary>
    /// A list of features.
    /// </summary>
    public class FeatureList : DataModel
    {
        public IList<Feature> Features { get; set; } = new List<Feature>();
    }
}
