/*
 * A test settings view that reports toggle changes and the VAST file type choice through events.
 * Those values are pushed back to it through display-state setters.
 */
using System;
using Communication.Galaxie.Model;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller
{
    /// <summary>
    /// Keys each toggle that OnTestSettingOptionChanged and SetDisplayState refer to.
    /// </summary>
    public enum TestSettingOptions
    {
        DFPTimeout,
        VastTimeout,
        LoginSessionInvalidate,
        LoginSessionExpire
    }

    public interface ITestsSettingsView : IViewHolder
    {
        event Action<TestSettingOptions, bool> OnTestSettingOptionChanged;
        event Action<VastFileTypesList> OnVastFileTypeChanged;
        void EndInitializationValueChangesIgnore();
        void SetDisplayState(TestSettingOptions option, bool value);
        void SetVastFileTypeDisplayState(VastFileTypesList value);
    }
}
