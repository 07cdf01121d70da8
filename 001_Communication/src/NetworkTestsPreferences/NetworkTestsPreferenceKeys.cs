/*
 * Preference key strings for network test settings: a DFP timeout toggle, a VAST file type and a
 * VAST timeout toggle.
 */
using Stingray.UI.Utils;

namespace Communication.NetworkTestsPreferences
{
    [IgnoreReordering]
    public class NetworkTestsPreferenceKeys
    {
        public const string DFP_TIMEOUT_ENABLED = "NetworkTestsSettings_DFP_timeout";
        public const string VAST_FILE_TYPE = "NetworkTestsSettings_Vast_file_type";
        public const string VAST_TIMEOUT_ENABLED = "NetworkTestsSettings_Vast_timeout";
    }
}
