using System;

namespace Galaxie.Core.Features
{
    /// <summary>
    /// A state forced on a feature type from the dev settings; saved as JSON in the preferences.
    /// </summary>
    public class ForceFeature
    {
        public Type FeatureType { get; set; }

        public FeatureState FeatureState { get; set; }
    }

    /// <summary>
    /// What the dev settings screen shows for one forced feature.
    /// </summary>
    public class ForceFeatureInfo
    {
        public ForceFeature ForceFeature { get; set; }

        public bool ServerValue { get; set; }

        public string FeatureDescription { get; set; }

        public Action<FeatureState> OnChangeAction { get; set; }
    }
}
