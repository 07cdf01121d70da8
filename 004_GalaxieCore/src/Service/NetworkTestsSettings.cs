using System;
using System.ComponentModel;
using Communication.Galaxie.Model;
using Communication.NetworkTestsPreferences;
using Stingray.UI.Core.API.Utils;

namespace Galaxie.Core.Service
{
    /// <summary>
    /// The QA settings of the tests settings page (ad request timeouts, which VAST file to load),
    /// kept in the user preferences under the NetworkTestsPreferenceKeys keys. The ad loader reads
    /// them; with the defaults (no timeouts, Unknown file type) ads load as usual.
    /// </summary>
    public class NetworkTestsSettings : INetworkTestsSettings
    {
        private const string NETWORK_TEST_SERVER = "https://network-tests.musicservice.example";

        private readonly IUserPreference userPreference;

        public NetworkTestsSettings(IUserPreference userPreference)
        {
            this.userPreference = userPreference ?? throw new ArgumentNullException(nameof(userPreference));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public Action OnSettingsUpdated { get; set; }

        public string NetworkTestServer => NETWORK_TEST_SERVER;

        public bool DFPTimeoutEnabled
        {
            get => userPreference.GetBool(NetworkTestsPreferenceKeys.DFP_TIMEOUT_ENABLED, false);
            set => Save(nameof(DFPTimeoutEnabled), editor => editor.SetBool(NetworkTestsPreferenceKeys.DFP_TIMEOUT_ENABLED, value));
        }

        public bool VastTimeoutEnabled
        {
            get => userPreference.GetBool(NetworkTestsPreferenceKeys.VAST_TIMEOUT_ENABLED, false);
            set => Save(nameof(VastTimeoutEnabled), editor => editor.SetBool(NetworkTestsPreferenceKeys.VAST_TIMEOUT_ENABLED, value));
        }

        public VastFileTypesList VastFileType
        {
            get => (VastFileTypesList)userPreference.GetInt(NetworkTestsPreferenceKeys.VAST_FILE_TYPE, (int)VastFileTypesList.Unknown);
            set => Save(nameof(VastFileType), editor => editor.SetInt(NetworkTestsPreferenceKeys.VAST_FILE_TYPE, (int)value));
        }

        /// <summary>The test server's VAST file of the chosen type, e.g. ".../vast/empty.xml".</summary>
        public string GetUrlForVastFile()
        {
            return NETWORK_TEST_SERVER + "/vast/" + VastFileType.ToString().ToLowerInvariant() + ".xml";
        }

        private void Save(string propertyName, Action<IUserPreferenceEditor> change)
        {
            var editor = userPreference.Edit();
            change(editor);
            editor.ApplyChanges();
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            OnSettingsUpdated?.Invoke();
        }
    }
}
