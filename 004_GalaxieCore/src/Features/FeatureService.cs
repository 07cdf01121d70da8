using System;
using System.Collections.Generic;
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Features
{
    /// <summary>
    /// Holds one instance of each feature type. Every instance is kept in step with the last feature
    /// list received from the server, including instances created after that list arrived.
    /// </summary>
    internal class FeatureService : IFeatureService
    {
        private readonly Dictionary<Type, IFeature> features = new Dictionary<Type, IFeature>();
        private IList<Feature> lastFeatureList = new List<Feature>();

        public TFeature GetFeature<TFeature>() where TFeature : IFeature
        {
            return (TFeature)GetFeatureFromType(typeof(TFeature));
        }

        public IFeature GetFeatureFromType(Type featureType)
        {
            lock (features)
            {
                if (!features.TryGetValue(featureType, out var feature))
                {
                    feature = (IFeature)Activator.CreateInstance(featureType);
                    feature.Update(lastFeatureList);
                    features.Add(featureType, feature);
                }
                return feature;
            }
        }

        public void UpdateFeatures(IList<Feature> newFeatureList)
        {
            IFeature[] current;
            lock (features)
            {
                lastFeatureList = newFeatureList ?? new List<Feature>();
                current = new IFeature[features.Count];
                features.Values.CopyTo(current, 0);
            }
            foreach (var feature in current)
                feature.Update(lastFeatureList);
        }
    }
}
