
/*
 * Builds a provider row whose single label fills the whole cell with bold, large, white,
 * left-aligned text. No constraint set is used; MatchParent size modes place the label.
 */
using Galaxie.Core.Constant;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.List.ViewModel;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.View.Cells
{
    public class ProviderCellView : CrossCellViewHolder, IProviderCellView
    {
        public IUIElementContainer Container { get; private set; }

        public ITextElement ProviderLabel { get; private set; }

        protected override void CreateCellComponents()
        {
            // Container is the same object as CellView, so anything added through it lands
            // directly in the cell.
            Container = CellView;

            ProviderLabel = new TextElement()
            {
                WidthMode = Stingray.UI.Property.Interface.SizeMode.MatchParent,
                HeightMode = Stingray.UI.Property.Interface.SizeMode.MatchParent,
                TextAlignment = Stingray.UI.Widget.Style.Interface.TextAlignment.Left,
                Font = Constant.UI.Fonts.BOLD.WithSize(Constant.UI.FontDimensions.LARGE_FONT_SIZE),
                TextColor = Constant.UI.Colors.White,
            };
            CellView.AddChild(ProviderLabel);
        }
    }
}
