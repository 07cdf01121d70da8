/*
 * A developer settings view that reports text edits, button clicks and toggle changes through
 * events. Values go back to it through setters keyed by the same command enums.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using Galaxie.Core.Data.Override;
using Galaxie.Core.Features;
using Galaxie.Core.Page.Model;
using Stingray.UI.Behavior;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller
{
    public interface IDevSettingsView : IViewHolder
    {
        /// <summary>
        /// Raised separately from the value events, so keyboard dismissal is handled on its own
        /// path.
        /// </summary>
        event Action DismissKeyboard;
        
        event Action<DevSettingsEditText, string> OnAfterTextChanged;
        event Action<DevSettingsButton, IUIElement> OnButtonClicked;
        event Action<DevSettingsToggle, bool> OnToggleClicked;

        /// <summary>
        /// Takes the keyboard behavior from outside rather than creating one.
        /// </summary>
        void InitializeKeyboardBehaviour(KeyboardBaseBehavior keyboardBehavior);
        void SetOverrideData(ImmutableDictionary<string, DataOverride> overrideDictionary);
        /// <summary>
        /// The two SetText overloads pick their target by the enum type passed: an editable field
        /// here, a plain text element in the next one.
        /// </summary>
        void SetText(DevSettingsEditText devSettingsEditText, string value);
        void SetText(DevSettingsText devSettingsText, string value);
        void SetToggleState(DevSettingsToggle command, bool isChecked);

        void SetupForceFeatures(List<ForceFeatureInfo> forceFeatureInfos);
    }
}
