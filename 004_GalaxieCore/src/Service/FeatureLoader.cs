/*
 * Applies the forced feature states listed in the app settings to the feature service. It does so
 * once at construction and again whenever the settings call their update callback, which this
 * class takes over; Dispose clears that callback.
 */
using Galaxie.Core.Features;
using Galaxie.Core.Page.Model;
using System;

namespace Galaxie.Core.Service
{
    public class FeatureLoader : IDisposable
    {
        private readonly IAppSettings appSettings;
        private readonly IFeatureService featureService;

        public FeatureLoader(IAppSettings appSettings, IFeatureService featureService)
        {
            this.appSettings = appSettings ?? throw new ArgumentNullException(nameof(appSettings));
            this.featureService = featureService ?? throw new ArgumentNullException(nameof(featureService));
            // Plain assignment replaces any callback set before, and the immediate call applies
            // the current settings without waiting for an update.
            appSettings.OnSettingsUpdated = UpdateFeatures;
            UpdateFeatures();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /**
         * Update features using the force setting of features
         */
        public void UpdateFeatures()
        {
            foreach (ForceFeature feature in appSettings.ForceFeatures)
            {
                // For each forced entry, the feature of that type is looked up and given the
                // forced state.
                featureService
                    .GetFeatureFromType(feature.FeatureType)
                    .ForceFeature(feature.FeatureState);
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing && appSettings != null)
            {
                appSettings.OnSettingsUpdated = null;
            }
        }
    }
}
