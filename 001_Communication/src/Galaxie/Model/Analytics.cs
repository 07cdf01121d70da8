/*
 * Holds the analytics property kinds and the network-test settings contract: ad timeout switches,
 * a VAST test file choice, change notifications and a VAST file URL getter.
 */
using System;

namespace Communication.Galaxie.Model
{
    public enum AnalyticsPropertyType
    {
        Unknown = 0,
        Number = 1,
        Text = 2,
        /// <summary>
        /// Same value as Text, so the two names are interchangeable.
        /// </summary>
        String = 2
    }

    public interface INetworkTestsSettings
    {
        string NetworkTestServer { get; }
        bool DFPTimeoutEnabled { get; set; }
        Action OnSettingsUpdated { get; set; }
        VastFileTypesList VastFileType { get; set; }
        bool VastTimeoutEnabled { get; set; }

        event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        string GetUrlForVastFile();
    }
}
