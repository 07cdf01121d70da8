using Android.Graphics;
using Android.Text;
using Android.Views;

using Wellelor.Core.Constant;
using Wellelor.Core.Constant.UI;
using Wellelor.Core.Page.List.ViewModel;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Android;

namespace Wellelor.Core.Page.View.Cells
{
    /// <summary>
    /// Provider row: one label filling the whole cell in large bold white text.
    /// </summary>
    public class ProviderCellView : CrossCellViewHolder, IProviderCellView
    {
        public IUIElementContainer Container { get; private set; }

        public ITextElement ProviderLabel { get; private set; }

        protected override void CreateCellComponents()
        {
            // Exposes the cell's own container so callers can style the whole row.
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
