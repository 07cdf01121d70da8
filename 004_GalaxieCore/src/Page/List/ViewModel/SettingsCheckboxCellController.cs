/*
 * Drives a settings row with a title, an icon and a toggle switch. The binding copies the model's
 * SecondaryAction into CheckBoxAction, and OnCellCreated wires the toggle's OnChange to call that
 * action with the new value. When the model's IsChecked changes, the toggle is updated while the
 * action is detached, so only user changes reach the callback.
 */
using System;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.List.Model;
using Galaxie.Core.Page.View.Cells;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.List.ViewModel
{
    public class SettingsCheckboxCellController : StingrayCellController
    {
        #region -----  Module - Properties -----

        public override ICellNativeView CellView                    => ((ICellViewHolder)settingsCheckboxCellView).View;

        /// <summary>
        /// Receives the toggle's new bool boxed as an object. It is replaced whenever the model's
        /// SecondaryAction changes.
        /// </summary>
        public Action<object>           CheckBoxAction              { get; set; }

        #endregion
        
        #region -----  Module - Field -----

        private readonly ISettingsCheckboxCellView             settingsCheckboxCellView        = new SettingsCheckboxCellView();

        #endregion


        #region -----  Module - Methods -----

        protected override void Dispose(bool disposing)
        {
            // The delegate is only released on explicit disposal, not on the finalizer path where
            // disposing is false.
            if (disposing)
            {
                CheckBoxAction = null;
            }

		    base.Dispose(disposing);
        }

        #endregion


        #region -----  Local - Properties -----

        protected override ICellViewHolder  CellViewHolder      => settingsCheckboxCellView;

        #endregion


        #region -----  Local - Methods -----

        protected override void DoBinding(Stingray.UI.Utils.Binding bindingView)
        {
            bindingView.Bind<SettingsCellModel, bool?>          (cblid => cblid.IsEnabled,      action: UpdateEnabled);
            bindingView.Bind<SettingsCellModel, string>         (cblid => cblid.PropertyName,   action: UpdateTitle);
            bindingView.Bind<SettingsCheckboxCellModel, bool?>  (c => c.IsChecked,              action: UpdateToggle);
            bindingView.Bind<SettingsCellModel, Action<object>> (c => c.SecondaryAction,        action: UpdateToggleAction);
            bindingView.Bind<SettingsCellModel, string>         (cid => cid.ItemIcon,           action: UpdateIcon);
        }

        protected override void OnCellCreated()
        {
            IToggleElement toggle = settingsCheckboxCellView.ToggleView;
            // OnToggleClick reads CheckBoxAction at each change, so later replacements of the
            // action take effect without subscribing again.
            toggle.OnChange += OnToggleClick;
        }

        private void OnToggleClick(bool value)
        {
            CheckBoxAction?.Invoke(value);
        }

        private void UpdateEnabled(bool? old, bool? value)
        {
            // A null value leaves the toggle's enabled state unchanged.
            if (value.HasValue)
            {
                settingsCheckboxCellView.ToggleView.Enabled = value.Value;
            }
        }

        private void UpdateIcon(string old, string value)
        {
            // A null or empty name keeps the previous icon instead of clearing it.
            if (! string.IsNullOrEmpty(value))
            {
                settingsCheckboxCellView.Icon.Image = Image.FromResource(value);
            }
        }

        private void UpdateTitle(string old, string newTitle)
        {
            settingsCheckboxCellView.ItemTitle.Text = newTitle;
            // The title also serves as the row's accessibility label.
            settingsCheckboxCellView.SetAccessibilityLabel(newTitle);
        }

        private void UpdateToggle(bool? old, bool? value )
        {
            // Skips null values and values the toggle already shows.
            if (value.HasValue && value.Value != settingsCheckboxCellView.ToggleView.Checked)
            {
                Action<object> action = CheckBoxAction;
                // With the action detached, any OnChange raised by setting Checked finds null in
                // OnToggleClick, so a model-driven change isn't reported back as a user action.
                // The action is restored right after.
                CheckBoxAction = null;
                settingsCheckboxCellView.ToggleView.Checked = value.Value;
                CheckBoxAction = action;
            }
        }

        private void UpdateToggleAction(Action<object> old, Action<object> value)
        {
            // A null value just silences the callback, since OnToggleClick checks for null.
            CheckBoxAction = value;
        }

        #endregion
    }
}
