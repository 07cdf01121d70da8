using System;
using System.Collections.Generic;
using System.Linq;
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Features
{
    /// <summary>
    /// A server feature flag. The flag is on when the server's feature list holds an entry named
    /// <see cref="Key"/>; its map entry "status" gives <see cref="Status"/>. A forced state set on
    /// the device overrides the server value.
    /// </summary>
    public abstract class BaseFeature : IFeature
    {
        public const string STATUS_ENTRY = "status";

        private FeatureState forcedState = FeatureState.Default;
        private IDictionary<string, string> mapEntry = new Dictionary<string, string>();

        public abstract string Description { get; }

        public abstract string Key { get; }

        public bool FeatureServerValue { get; private set; }

        public bool FeatureEnabled
        {
            get
            {
                switch (forcedState)
                {
                    case FeatureState.ForceON:
                        return true;
                    case FeatureState.ForceOFF:
                        return false;
                    default:
                        return FeatureServerValue;
                }
            }
        }

        /// <summary>
        /// The "status" map entry of the server feature, or null when absent.
        /// </summary>
        public string Status => GetEntry(STATUS_ENTRY);

        public event EventHandler<EventArgs> OnFeatureChanged = delegate { };

        public void ForceFeature(FeatureState state)
        {
            if (forcedState == state) { return; }
            bool wasEnabled = FeatureEnabled;
            forcedState = state;
            if (wasEnabled != FeatureEnabled)
                OnFeatureChanged(this, EventArgs.Empty);
        }

        public void Update(IList<Feature> featureList)
        {
            Feature feature = featureList?.FirstOrDefault(f => f != null && f.Name == Key);
            bool wasEnabled = FeatureEnabled;
            string oldStatus = Status;
            FeatureServerValue = feature != null;
            mapEntry = feature?.MapEntry ?? new Dictionary<string, string>();
            if (wasEnabled != FeatureEnabled || oldStatus != Status)
                OnFeatureChanged(this, EventArgs.Empty);
        }

        protected string GetEntry(string entryKey)
        {
            return mapEntry != null && mapEntry.TryGetValue(entryKey, out var value) ? value : null;
        }
    }
}
