/*
 * A channel cell whose accessory is a minus image button instead of the contextual menu button.
 * The inherited CreateCellComponents calls the virtual CreateAccessoryItem before
 * ApplyConstraints, so this button takes the menu button's right-hand slot and its click wiring.
 */
using Galaxie.Core.Constant;
using Galaxie.Core.Page.List.ViewModel;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.View.Cells
{
    public class EditChannelMixCellView : ChannelCellView
    {
        private const int ACCESSORY_PADDING = 20;

        protected override void CreateAccessoryItem()
        {
            PopupMenuAnchor = new ImageButtonElement()
            {
                HeightMode = Stingray.UI.Property.Interface.SizeMode.MatchParent,
                VerticalLayoutGravity = Stingray.UI.Property.Interface.LayoutGravity.CenterVertical,
                Padding = ACCESSORY_PADDING,
                Image = Images.ButtonMinusFilter
            };
            PopupMenuAnchor.SetClickAction(OnAccessoryClicked, true);
            CellView.AddChild(PopupMenuAnchor);
        }
    }
}
