/*
 * The Wi-Fi-only playback setting, its change event, and a check on the current connection.
 */
using System;

namespace Galaxie.Core.Service
{
    public interface IPlayOverWiFi
    {
        bool UseWifiOnly { get; set; }

        event EventHandler<bool> OnWiFiOnlyChange;
        bool IsWifiOnlyConnectedWithOther();
    }
}
