/*
 * Builds a header cell for the filter mixer: a colored background, dark gray on tablet and light
 * gray on phone, with bold white text centered in both directions.
 */
using Galaxie.Core.Constant;
using Galaxie.Core.Page.List.ViewModel;
using Stingray.UI.Device;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.View.Cells
{
    public class ChannelFilterMixerHeaderCellView : CrossCellViewHolder, IChannelFilterMixerHeaderCellView
    {
        public ITextElement HeaderText { get; private set; }

        protected override void CreateCellComponents()
        {
            ((UIElement)CellView).BackgroundColor = DeviceUtils.IsTablet ? Constant.UI.Colors.GrayDark4D : Constant.UI.Colors.GrayLight7D;

            HeaderText = new TextElement
            {
                TextColor = Constant.UI.Colors.White,
                Font = Constant.UI.Fonts.BOLD.WithSize(Constant.UI.FontDimensions.XLARGE_FONT_SIZE),
                HorizontalLayoutGravity = LayoutGravity.CenterHorizontal,
                VerticalLayoutGravity = LayoutGravity.CenterVertical,
            };
            CellView.AddChild(HeaderText);
        }
    }
}
