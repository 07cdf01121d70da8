/*
 * Renders a category title from PropertyName and styles it once, at creation, according to
 * CategoryCellStyle. As a highlightable cell, it switches the title to full white when selected
 * and to half-transparent white when deselected. These calls override the colour set at creation.
 */
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.List.Model;
using Galaxie.Core.Page.View.Cells;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.List.ViewModel;

public class CategoryCellController : StingrayCellController, IHighlightableCell
{
    private readonly ICategoryCellView categoryCellView = new CategoryCellView();

    public override ICellNativeView CellView => categoryCellView.View;

    public void OnCellDeselection()
    {
        categoryCellView.Title.TextColor = Colors.WhiteAlpha50;
    }

    public void OnCellSelection()
    {
        categoryCellView.Title.TextColor = Colors.White;
    }

    /// <summary>
    /// This is read only in OnCellCreated, so it has to be set before the cell is created. It
    /// defaults to MainMenuStyle.
    /// </summary>
    public CategoryCellStyle CategoryCellStyle { get; set; } = CategoryCellStyle.MainMenuStyle;

    protected override ICellViewHolder CellViewHolder => categoryCellView;

    protected override void DoBinding(Stingray.UI.Utils.Binding bindingView)
    {
        bindingView.Bind<CellModel, string>(pm => pm.PropertyName, UpdateCategoryName);
    }

    protected override void OnCellCreated()
    {
        switch (CategoryCellStyle)
        {
            // Channel-info titles start dimmed, in the same colour as a deselected cell, with a
            // light font at the largest size.
            case CategoryCellStyle.ChannelInfoStyle:
                categoryCellView.Title.Font = Fonts.LIGHT.WithSize(FontDimensions.XXXLARGE_FONT_SIZE);
                categoryCellView.Title.TextColor = Colors.WhiteAlpha50;
                categoryCellView.Title.LineBreak = LineBreak.WordWrap;
                categoryCellView.Title.TextAlignment = TextAlignment.Center;
                break;
            case CategoryCellStyle.MainMenuStyle:
                // Main-menu titles span 85% of the cell width, use a thin font sized by
                // StyleMainMenus, and start fully white, as if selected.
                categoryCellView.Title.WidthPercent = 0.85f;
                categoryCellView.Title.Font = Fonts.THIN.WithSize(StyleMainMenus.TitleFontSize());
                categoryCellView.Title.TextColor = Colors.White;
                categoryCellView.Title.LineBreak = LineBreak.WordWrap;
                categoryCellView.Title.TextAlignment = TextAlignment.Center;
                break;
        }
    }

    private void UpdateCategoryName(string old, string categoryName)
    {
        categoryCellView.Title.Text = categoryName;
    }
}
