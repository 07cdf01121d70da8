/*
 * Drives a list cell for one radio channel. The binding source is the channel taken from the cell
 * model rather than the source passed in, and a change of its Name queues a full view refresh
 * through the UI thread queue. A tap anywhere on the cell container runs the model's
 * PrimaryAction, while accessory clicks do nothing.
 */
using System;
using System.ComponentModel;
using Galaxie.Core.Constant;
using Galaxie.Core.Constant.UI;
using Stingray.UI.Threading;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.View.Cells;
using Stingray.UI.Graphic;
using Stingray.UI.Widget;
using Galaxie.Core.Page.List.Model;

namespace Galaxie.Core.Page.List.ViewModel
{
    public class RadioCellController : CrossCellWithAccessoryController<RadioChannel>
    {
        #region -----  Module - Properties -----

        private   CellTheme theme;
        /// <summary>
        /// Assigning a theme forwards it straight to the view, so it applies as soon as it is set.
        /// </summary>
        public  CellTheme Theme
        {
            get { return theme; }
            set
            {
                theme = value;
                radioCellView.Theme = theme;
            }
        }

        #endregion


        #region -----  Module - Fields -----

        private readonly IRadioCellView radioCellView = new RadioCellView();
        private readonly IUIThreadQueue uiThread      = Stingray.UI.Core.API.Service.ServiceLocator.GetService<IUIThreadQueue>();

        #endregion


        #region -----  Module - Methods -----
        #endregion


        #region -----  Local - Properties -----

        protected override   ICrossCellWithAccessoryViewHolder CrossCellViewHolder => radioCellView;
        protected RadioCellModel RadioCellModel                                    => (RadioCellModel)CellModel;

        #endregion


        #region -----  Local - Methods -----

        protected override void DoBinding(Stingray.UI.Utils.Binding bindingView)
        {
            // Bound by property name to a parameterless handler, so the handler reads the whole
            // channel again rather than just the new name.
            bindingView.Bind(nameof(RadioChannel.Name),     UpdateRadioChannel);
        }

        protected override void OnAccessoryElementClick()
        {
        }

        protected override void OnCellCreated()
        {
            base.OnCellCreated();
            // PrimaryAction must hold an Action<object>; it is called with null as its argument.
            radioCellView.Container.SetClickAction(() =>
            {
                ((Action<object>)RadioCellModel.PrimaryAction)(null);
            }, true);
        }

        protected override void SetBindingSource(INotifyPropertyChanged source)
        {
            // The source parameter is ignored; CellModel must already be a RadioCellModel.
            Binding.BindingSource = RadioCellModel.RadioChannel;
        }

        private void UpdateRadioChannel()
        {
            // The lambda reads RadioCellModel when the queue runs it, not when it is queued, so it
            // uses whichever model the cell holds at that moment.
            uiThread.Call(() => radioCellView.UpdateRadioChannel(RadioCellModel.RadioChannel));
        }

        #endregion
    }
}
