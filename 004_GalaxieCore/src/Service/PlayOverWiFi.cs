/*
 * Keeps the user's WiFi-only playback setting in memory and in user preferences, and notifies
 * subscribers when it changes. The value is read from preferences once at construction and written
 * back on each change.
 */
using System;
using System.Linq;
using Stingray.UI.Network;
using Stingray.UI.Core.API.Utils;

namespace Galaxie.Core.Service
{
    internal class PlayOverWiFi : IPlayOverWiFi
    {
        private readonly IConnectivityService connectivity;
        private readonly IUserPreference userPreference;

        private bool useWifiOnly;

        /// <summary>
        /// Starts as an empty handler so it can be invoked without a null check; Dispose resets it
        /// to an empty handler, dropping all subscribers.
        /// </summary>
        private EventHandler<bool> onWiFiOnlyChange = (a, b) => { };

        public PlayOverWiFi(IUserPreference userPreference, IConnectivityService connectivity)
        {
            this.userPreference = userPreference ?? throw new ArgumentNullException(nameof(userPreference));
            this.connectivity = connectivity ?? throw new ArgumentNullException(nameof(connectivity));

            useWifiOnly = userPreference.GetBool("AppsSettings_UseWifiOnly", false);
        }

        public bool UseWifiOnly
        {
            get => useWifiOnly;
            // Writing the current value does nothing. Otherwise subscribers are notified before
            // the new value is persisted.
            set
            {
                if (value == useWifiOnly)
                {
                    return;
                }

                useWifiOnly = value;
                onWiFiOnlyChange(this, useWifiOnly);

                IUserPreferenceEditor editor = userPreference.Edit();
                editor.SetBool("AppsSettings_UseWifiOnly", UseWifiOnly);
                editor.ApplyChanges();
            }
        }

        public event EventHandler<bool> OnWiFiOnlyChange
        {
            add
            {
                // A handler already in the invocation list is not added again, so subscribing
                // twice still yields a single call per change.
                if (!onWiFiOnlyChange.GetInvocationList().Contains(value))
                {
                    onWiFiOnlyChange += value;
                }
            }
            remove => onWiFiOnlyChange -= value;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// True when WiFi-only is on while the device is connected through a connection type other
        /// than WiFi.
        /// </summary>
        public bool IsWifiOnlyConnectedWithOther() => UseWifiOnly &&
                                                      (connectivity.CurrentConnectionType !=
                                                       NetworkConnectionType.Wifi && connectivity.IsConnected);

        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
            {
                return;
            }

            onWiFiOnlyChange = (a, b) => { };
        }
    }
}
