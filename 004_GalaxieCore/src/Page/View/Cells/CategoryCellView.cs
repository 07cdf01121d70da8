/*
 * Cell showing one category title in thin white type, with the font size taken from
 * StyleMainMenus.TitleFontSize.
 */
using Galaxie.Core.Page.List.ViewModel;
using Galaxie.Core.Constant.UI;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.View.Cells
{
    public class CategoryCellView : CrossCellViewHolder, ICategoryCellView
    {
        public ITextElement Title { get; private set; }

        override protected void CreateCellComponents()
        {
            // Takes 87% of the cell width and sits on the right, which leaves 13% empty on the
            // left; the text is centred inside that area, less 17 of right padding, and LineBreak
            // is set to Justified.
            Title = new TextElement
            {
                WidthPercent = 0.87f,
                HeightMode = SizeMode.MatchParent,
                HorizontalLayoutGravity = LayoutGravity.Right,
                Font = Fonts.THIN.WithSize(StyleMainMenus.TitleFontSize()),
                TextColor = Colors.White,
                LineBreak = LineBreak.Justified,
                TextAlignment = TextAlignment.HorizontalCenter,
                PaddingRight = 17
            };
            CellView.AddChild(Title);
        }
    }
}
