/*
 * Drives a search filter cell that has no bindings. Its label is rebuilt every time a binding
 * source is set, using the SearchResultCellModel's name and highlight coordinates, and it gets
 * bold, large, StingrayBlue text attributes.
 */
using System.ComponentModel;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.List.Model;
using Galaxie.Core.Page.View.Cells;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.List.ViewModel
{
    public class SearchChannelFilterCellController : StingrayCellController
    {
        #region -----  Module - Properties -----

        public override ICellNativeView CellView    => ((ICellViewHolder)searchChannelFilterCellView).View;

        #endregion
        
        #region -----  Module - Fields -----

        private readonly ISearchChannelFilterCellView searchChannelFilterCellView = new SearchChannelFilterCellView();
        
        #endregion


        #region -----  Local - Properties -----

        protected override ICellViewHolder CellViewHolder   => searchChannelFilterCellView;
        
        #endregion


        #region -----  Local - Methods -----
        
        protected override void DoBinding(Stingray.UI.Utils.Binding bindingView)
        {

        }

        protected override void OnCellCreated()
        {

        }

        protected override void SetBindingSource(INotifyPropertyChanged source)
        {
            // The label is rebuilt after the base call on each source assignment, since no binding
            // refreshes it later.
            base.SetBindingSource(source);
            UpdateChannelFilterName();
        }

        private void UpdateChannelFilterName()
        {
            // CellModel must be a SearchResultCellModel; the cast throws otherwise.
            var model = (SearchResultCellModel) CellModel;
            TextAttributes attributes = new TextAttributes()
            {
                Font = Fonts.BOLD.WithSize(FontDimensions.LARGE_FONT_SIZE),
                TextColor = Colors.StingrayBlue
            };
            ITextElement cellElement = searchChannelFilterCellView.FilterLabel;
            // MakeAttributedText receives the full name, a one-element array holding the
            // highlighted part extracted from NameHighlightCoordinates, and the bold, large,
            // StingrayBlue attributes.
            cellElement.AttributedText = cellElement.MakeAttributedText(model.Name, new []{ModelUtils.ExtractHighlightedName(model.Name, model.NameHighlightCoordinates)}, attributes);
            // Screen readers get the plain name without styling.
            searchChannelFilterCellView.SetAccessibilityLabel(model.Name);
        }

        #endregion
    }
}
