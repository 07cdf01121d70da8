/*
 * Drives a settings row that leads elsewhere. The bindings set its title, icon and enabled look.
 * As an IHighlightableCell, it changes its background and accessory button when it is selected or
 * deselected.
 */
using System.ComponentModel;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.List.Model;
using Galaxie.Core.Page.View.Cells;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.List.ViewModel
{
    public class SettingsNavigationCellController : StingrayCellController, IHighlightableCell
    {
        #region -----  Module - Properties -----

        public override ICellNativeView CellView                => ((ICellViewHolder)settingsNavigationCellView).View;

        #endregion
        
        #region -----  Module - Field -----

        private readonly ISettingsNavigationCellView    settingsNavigationCellView      = new SettingsNavigationCellView();

        #endregion


        #region -----  Module - Methods -----

        /// <summary>
        /// Returns to a transparent background and shows the accessory button again.
        /// </summary>
        public void OnCellDeselection()
        {
            settingsNavigationCellView.Container.BackgroundColor    = Color.TRANSPARENT;
            settingsNavigationCellView.AccessoryButton.Visibility   = Visibility.VISIBLE;
        }

        public void OnCellSelection()
        {
            // The highlight uses GrayDark4DAlpha50. The accessory button becomes INVISIBLE, which
            // keeps its space so the row's layout doesn't shift.
            settingsNavigationCellView.Container.BackgroundColor    = Constant.UI.Colors.GrayDark4DAlpha50;
            settingsNavigationCellView.AccessoryButton.Visibility   = Visibility.INVISIBLE;
        }

        #endregion


        #region -----  Local - Properties -----

        protected override ICellViewHolder  CellViewHolder      => settingsNavigationCellView;

        #endregion


        #region -----  Local - Methods -----

        protected override void DoBinding(Stingray.UI.Utils.Binding bindingView)
        {
            bindingView.Bind<SettingsCellModel, string>         (cid => cid.PropertyName,   action: UpdateName);
            bindingView.Bind<SettingsCellModel, string>         (cid => cid.ItemIcon,       action: UpdateIcon);
            // IsEnabled only changes the appearance here; nothing in this controller blocks
            // selecting a disabled row.
            bindingView.Bind<SettingsCellModel, bool?>          (cid => cid.IsEnabled,      action: UpdateIsEnabled);
        }

        protected override void OnCellCreated()
        {
        }
        
        private void UpdateIcon(string old, string value)
        {
            // A null or empty name keeps the previous icon.
            if (! string.IsNullOrEmpty(value))
            {
                settingsNavigationCellView.Icon.Image = Image.FromResource(value);
            }
        }
       
        private void UpdateIsEnabled(bool? old, bool? value)
        {
            // A null value leaves the current look unchanged. For example, false gives a
            // WhiteAlpha50 title and an invisible accessory, while true restores White text and a
            // visible accessory.
            if (value != null)
            {
                settingsNavigationCellView.ItemTitle.TextColor          = value.Value ? Colors.White : Colors.WhiteAlpha50;
                settingsNavigationCellView.AccessoryButton.Visibility   = value.Value ? Visibility.VISIBLE : Visibility.INVISIBLE;
            }
        }

        private void UpdateName(string old, string newName)
        {
            settingsNavigationCellView.ItemTitle.Text = newName;
            // The name also serves as the row's accessibility label.
            settingsNavigationCellView.SetAccessibilityLabel(newName);
        }

        #endregion
    }
}
