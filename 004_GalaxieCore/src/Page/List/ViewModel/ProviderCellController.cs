/*
 * Drives a list cell that only shows a provider's name. SetBindingSource swaps the
 * ProviderCellModel for its inner Provider, and the single binding copies Provider.Name into the
 * view's label whenever it changes.
 */
using System.ComponentModel;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.List.Model;
using Galaxie.Core.Page.View.Cells;
using Stingray.UI.Graphic;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.List.ViewModel
{
    public class ProviderCellController : StingrayCellController
    {
        #region -----  Module - Properties -----

        public override ICellNativeView CellView    => ((ICellViewHolder)providerCellView).View;

        #endregion


        #region -----  Module - Fields -----

        private readonly IProviderCellView  providerCellView = new ProviderCellView();

        #endregion


        #region -----  Module - Methods -----

        #endregion


        #region -----  Local - Properties -----

        protected override ICellViewHolder CellViewHolder                                   => providerCellView;

        #endregion


        #region -----  Local - Methods -----

        protected override void DoBinding(Stingray.UI.Utils.Binding bindingView)
        {
            // Bound against Data.Model.Provider rather than the cell model, which matches the
            // source chosen in SetBindingSource.
            bindingView.Bind<Data.Model.Provider, string> (prov => prov.Name,     action: UpdateProviderLabel);
        }

        /// <summary>
        /// Nothing to wire here: the cell has no clickable elements of its own.
        /// </summary>
        protected override void OnCellCreated()
        {
        }

        protected override void SetBindingSource(INotifyPropertyChanged source)
        {
            // The incoming source must be a ProviderCellModel; any other type makes the cast
            // throw.
            Binding.BindingSource = ((ProviderCellModel)source).Provider;
        }

        private void UpdateProviderLabel(string old, string newProviderName)
        {
            providerCellView.ProviderLabel.Text = newProviderName;
        }

        #endregion
    }
}
