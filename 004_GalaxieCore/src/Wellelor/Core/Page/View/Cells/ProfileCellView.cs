
/*
 * Builds a profile row with a checkmark icon on the left, the profile name in a large light font,
 * and the base class's contextual menu accessory on the right. CreateCellComponents adds the icon
 * and name, then calls CreateAccessoryItem, then ApplyConstraints, which needs PopupMenuAnchor to
 * exist. The constraints place the icon 16 from the left edge and the name 16 past the icon, and
 * stretch the name up to the accessory button, which sits flush right.
 */
using Galaxie.Core.Constant;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.List.ViewModel;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.View.Cells
{
    public class ProfileCellView : CrossCellWithAccessoryViewHolder, IProfileCellView, ICrossCellWithAccessoryViewHolder
    {
        private const int PADDING_SIDE = 16;

        public IImageElement CheckedIcon { get; private set; }
        public ITextElement ProfileName { get; private set; }

        protected override void CreateCellComponents()
        {
            // The checkmark image is set for every row here; this class never changes whether it
            // is shown.
            CheckedIcon = new ImageElement()
            {
                WidthMode = Stingray.UI.Property.Interface.SizeMode.WrapContent,
                HeightMode = Stingray.UI.Property.Interface.SizeMode.WrapContent,
                VerticalLayoutGravity = Stingray.UI.Property.Interface.LayoutGravity.CenterVertical,
                HorizontalLayoutGravity = Stingray.UI.Property.Interface.LayoutGravity.Left,
                Image = Stingray.UI.Widget.Image.FromResource(Images.IconCheckmark),
            };
            CellView.AddChild(CheckedIcon);

            ProfileName = new TextElement
            {
                HeightMode = Stingray.UI.Property.Interface.SizeMode.WrapContent,
                VerticalLayoutGravity = Stingray.UI.Property.Interface.LayoutGravity.CenterVertical,
                Font = Constant.UI.Fonts.LIGHT.WithSize(Constant.UI.FontDimensions.XLARGE_FONT_SIZE),
                TextColor = Constant.UI.Colors.GrayDark4D,
                TextAlignment = Stingray.UI.Widget.Style.Interface.TextAlignment.Left,
            };
            CellView.AddChild(ProfileName);

            // Builds the inherited contextual menu button and routes its click to
            // AccessoryClicked; it must run before ApplyConstraints.
            CreateAccessoryItem();

            ApplyConstraints();
        }

        private void ApplyConstraints()
        {
            var constraintSet = new SCConstraintSet();
            constraintSet.Clone(CellView);
            // MATCH_CONSTRAINT makes the name's width equal to the space between the icon and the
            // accessory button.
            constraintSet.ConstrainWidth(ProfileName, UIElement.MATCH_CONSTRAINT);

            constraintSet.Connect(CheckedIcon, ConstraintSide.Left, null, ConstraintSide.Left, PADDING_SIDE);
            constraintSet.Connect(ProfileName, ConstraintSide.Left, CheckedIcon, ConstraintSide.Right, PADDING_SIDE);

            constraintSet.Connect(ProfileName, ConstraintSide.Right, PopupMenuAnchor, ConstraintSide.Left, 0);
            constraintSet.Connect(PopupMenuAnchor, ConstraintSide.Right, null, ConstraintSide.Right, 0);

            constraintSet.ApplyTo(CellView);
        }
    }
}
