/*
 * Renders a section header from PropertyName, optionally upper-cased, and restyles the label on
 * every update according to HeaderStyle. Settings headers get a transparent background, light grey
 * text and bottom padding. Exclusivity headers get white text and side padding. Default leaves the
 * view's own styling untouched.
 */
using Galaxie.Core.Constant;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.List.Model;
using Galaxie.Core.Page.View.Cells;
using Stingray.UI.Device;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.List.ViewModel;

public class HeaderCellController : StingrayCellController
{
    /// <summary>
    /// Evaluated once, when the class is first used: 20 on tablets and 12 otherwise. It is used as
    /// the left padding of exclusivity headers.
    /// </summary>
    private static readonly int SIDE_PADDING = DeviceUtils.IsTablet ? 20 : 12;

    private readonly IHeaderCellView headerCellView = new HeaderCellView();

    public override ICellNativeView CellView => headerCellView.View;

    /// <summary>
    /// AllCaps and HeaderStyle are read at each header update, so a change takes effect on the next
    /// bound value.
    /// </summary>
    public bool AllCaps
    {
        get;
        set;
    }

    public HeaderStyle HeaderStyle
    {
        get;
        set;
    }

    protected override ICellViewHolder CellViewHolder => headerCellView;

    protected override void DoBinding(Stingray.UI.Utils.Binding bindingView)
    {
        bindingView.Bind<CellModel, string>(pm => pm.PropertyName, UpdateHeader);
    }

    protected override void OnCellCreated()
    {
    }

    private void UpdateHeader(string old, string headerText)
    {
        // ToUpper without arguments uses the current culture's casing rules.
        if (AllCaps) headerText = headerText.ToUpper();

        headerCellView.HeaderLabel.Text = headerText;

        switch (HeaderStyle)
        {
            case HeaderStyle.Settings:
                headerCellView.Container.BackgroundColor = Color.TRANSPARENT;
                headerCellView.HeaderLabel.TextColor = Colors.GrayLight7D;
                headerCellView.HeaderLabel.Font = Fonts.LIGHT.WithSize(FontDimensions.FIX_FONT_SIZE_24);
                headerCellView.HeaderLabel.VerticalLayoutGravity = LayoutGravity.FillVertical;
                headerCellView.HeaderLabel.PaddingBottom = 8;
                break;

            // This branch sets no background, so the container keeps whatever colour it already
            // has.
            case HeaderStyle.Exclusivities:
                headerCellView.HeaderLabel.Font = Fonts.NORMAL.WithSize(FontDimensions.MEDIUM_FONT_SIZE);
                headerCellView.HeaderLabel.TextColor = Colors.White;
                headerCellView.HeaderLabel.VerticalLayoutGravity = LayoutGravity.FillHorizontal;
                headerCellView.HeaderLabel.PaddingBottom = 0;
                headerCellView.HeaderLabel.PaddingLeft = SIDE_PADDING;
                break;

            case HeaderStyle.Default:
                break;
        }
    }
}
