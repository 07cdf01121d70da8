
/*
 * Builds a section header cell holding one full-width label with a 16-unit left padding. No
 * constraint set is used; the size modes alone place the label, and Container exposes CellView
 * itself to callers.
 */
using Galaxie.Core.Constant;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.List.ViewModel;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.View.Cells
{
    public class HeaderCellView : CrossCellViewHolder, IHeaderCellView
    {
        private const int PADDING_SIDE = 16;

        public IUIElementContainer Container { get; private set; }

        public ITextElement HeaderLabel { get; private set; }

        protected override void CreateCellComponents()
        {
            Container = CellView;

            HeaderLabel = new TextElement()
            {
                WidthMode = Stingray.UI.Property.Interface.SizeMode.MatchParent,
                HeightMode = Stingray.UI.Property.Interface.SizeMode.WrapContent,
                PaddingLeft = PADDING_SIDE,
                TextAlignment = Stingray.UI.Widget.Style.Interface.TextAlignment.Left,
            };
            CellView.AddChild(HeaderLabel);
        }
    }
}
