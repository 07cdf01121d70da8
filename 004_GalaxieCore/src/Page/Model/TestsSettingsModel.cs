/*
 * Lets a test-settings page toggle network test flags and force session failures. The three
 * properties read and write straight through to the held INetworkTestsSettings, so the model
 * stores no values of its own. OnTestSettingChanged routes each option either to one of those
 * flags or to a session-manager call.
 */
using System;
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Controller;
using Stingray.UI.Threading;
using static Galaxie.Core.Page.Controller.TestSettingOptions;

namespace Galaxie.Core.Page.Model
{
    public class TestsSettingsModel : LoadModel
    {
        private readonly INetworkTestsSettings networkTestsSettings;
        private readonly ILogin sessionManager;

        public TestsSettingsModel(IUIThreadQueue uiThreads, INetworkTestsSettings networkTestsSettings,
            ILogin sessionManager) : base(uiThreads)
        {
            this.networkTestsSettings = InstanceHolder.Hold(networkTestsSettings);
            this.sessionManager = InstanceHolder.Hold(sessionManager);
        }

        /// <summary>
        /// The private setters mean changes come only through OnTestSettingChanged and
        /// OnVastTypeChanged.
        /// </summary>
        public bool DfpTimeoutEnabled
        {
            get { return networkTestsSettings.DFPTimeoutEnabled; }
            private set { networkTestsSettings.DFPTimeoutEnabled = value; }
        }

        public VastFileTypesList VastFileType
        {
            get { return networkTestsSettings.VastFileType; }
            private set { networkTestsSettings.VastFileType = value; }
        }

        public bool VastTimeoutEnabled
        {
            get { return networkTestsSettings.VastTimeoutEnabled; }
            private set { networkTestsSettings.VastTimeoutEnabled = value; }
        }

        public void OnTestSettingChanged(TestSettingOptions option, bool value)
        {
            switch (option)
            {
                case DFPTimeout:
                    DfpTimeoutEnabled = value;
                    break;
                case VastTimeout:
                    VastTimeoutEnabled = value;
                    break;
                // The two session options ignore value, so even a false toggle still invalidates
                // or expires the session.
                case LoginSessionInvalidate:
                    InvalidateLoginSessionToken();
                    break;
                case LoginSessionExpire:
                    ExpireLoginSession();
                    break;
                // Any option without a case here throws, so a newly added TestSettingOptions
                // member must also get a case.
                default:
                    throw new NotImplementedException(
                        $"Couldn't set the value for the option {nameof(option)} because someone forgot to add to the switch statement");
            }
        }

        public void OnVastTypeChanged(VastFileTypesList value)
        {
            // The new file type is written straight to the settings with no validation or change
            // notification.
            VastFileType = value;
        }

        private void ExpireLoginSession()
        {
            sessionManager.ExpireSessionForTest();
        }

        private void InvalidateLoginSessionToken()
        {
            sessionManager.MakeSessionGarbage();
        }
    }
}
