/*
 * Reuses the compact channel cell logic with a search-specific view, changing only how the binding
 * source is reset before the base assigns it.
 */
using System.ComponentModel;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.List.Model;
using Galaxie.Core.Page.Model.Simple;
using Galaxie.Core.Page.View.Cells;
using Stingray.UI.Graphic;
using Stingray.UI.Widget;
using Color = Galaxie.Core.Constant.UI.Colors;

namespace Galaxie.Core.Page.List.ViewModel
{
    public class SearchChannelCellController : CompactChannelCellController
    {
        #region -----  Module - Field -----

        private readonly ISearchChannelCellView     channelCellView = new SearchChannelCellView();

        #endregion
        
        
        #region -----  Local - Properties -----

        protected override ICompactChannelCellView  ChannelCellView => channelCellView;

        #endregion


        #region -----  Local - Method -----
        
        protected override void SetBindingSource(INotifyPropertyChanged source)
        {
            // When the current source is already the model's channel, it is set to null before the
            // base assigns its source, so that assignment starts from null instead of the same
            // reference.
            if (Binding.BindingSource is Channel channel && channel == ChannelCellModel.Channel)
            {
                Binding.BindingSource = null;
            }

            base.SetBindingSource(source);
        }
        
        #endregion
    }
}
