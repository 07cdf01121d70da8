/*
 * Lays out a profile selection screen: a top block with a white provider box and a direction
 * label, a profile list, and a bottom block with continue and create buttons. No text, list items
 * or click actions are set here; the elements are exposed through properties with private setters
 * for other code to fill and wire up. One constraint set pins the top block to the container's top
 * and the button block to its bottom, and stretches the list between them.
 */
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Controller.LoginController;
using Galaxie.Core.Resources;
using Stingray.UI.Behavior.Style;
using Stingray.UI.Device;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style;

namespace Galaxie.Core.Page.View.LoginViews
{
    public class PermanentProfileSelectionView : LoadView, IPermanentProfileSelectionView
    {
        /// <summary>
        /// Static, so shared by every instance: 15 on tablets, 10 on phones.
        /// </summary>
        private static readonly int PADDING = DeviceUtils.IsTablet ? 15 : 10;
        protected override ILoadingBehaviourStyle LoaderStyle { get; } = LoadingStyle.WhiteLoaderOnBlackBackground;

        public IButtonElement ContinueButton { get; private set; }
        public IButtonElement CreateButton { get; private set; }

        public ITextElement DirectionLabel { get; private set; }

        public IListElement ProfileList { get; private set; }

        public IUIElementContainer ProviderContainer { get; private set; }

        protected override void CreateViewContent()
        {
            ConstraintContainer container = new ConstraintContainer(ContainerStyle.LoginMainContainer)
            {
                PaddingTop = 20
            };
            View.AddChild(container);

            UIElementStackContainer profileLabelContainer = new UIElementStackContainer()
            {
                HorizontalLayoutGravity = LayoutGravity.CenterHorizontal,
                Orientation = Orientation.Vertical,
                WidthMode = SizeMode.MatchParent
            };
            container.AddChild(profileLabelContainer);

            // Width and height add PADDING on both sides to the provider dimensions, so the area
            // left inside the padding matches PROVIDER_CONTAINER_WIDTH by
            // PROVIDER_CONTAINER_HEIGHT; on a phone both sizes grow by 20, on a tablet by 30.
            ProviderContainer = new UIElementAbsoluteContainer
            {
                HorizontalLayoutGravity = LayoutGravity.CenterHorizontal,
                VerticalLayoutGravity = LayoutGravity.CenterVertical,
                Padding = PADDING,
                BackgroundColor = Colors.White,
                CornerRadius = Dimensions.BUTTON_SMALL_CORNER_RADIUS,
                Width = Constant.UI.ProviderDimensions.PROVIDER_CONTAINER_WIDTH + 2 * PADDING,
                Height = Constant.UI.ProviderDimensions.PROVIDER_CONTAINER_HEIGHT + 2 * PADDING
            };
            profileLabelContainer.AddChild(ProviderContainer);

            // The font is XXXLARGE on tablets and XLARGE on phones; the label's text is not set in
            // this class.
            DirectionLabel = new TextElement
            {
                WidthMode = SizeMode.MatchParent,
                TextColor = Colors.StingrayBlue,
                Font = Fonts.LIGHT.WithSize(DeviceUtils.IsTablet
                    ? FontDimensions.XXXLARGE_FONT_SIZE
                    : FontDimensions.XLARGE_FONT_SIZE),
                MarginTop = MarginDimensions.MEDIUM_MARGIN
            };
            profileLabelContainer.AddChild(DirectionLabel);

            ProfileList = new ListElement
            {
                WidthPercent = Dimensions.LOGIN_ELEMENT_SMALL_WIDTH_PERCENTAGE,
                AddSeparator = false,
                MarginTop = MarginDimensions.LARGE_MARGIN
            };
            container.AddChild(ProfileList);

            UIElementAbsoluteContainer buttonContainer = new UIElementAbsoluteContainer
            {
                HeightMode = SizeMode.WrapContent,
                WidthPercent = Dimensions.LOGIN_WIDTH_PERCENTAGE,
                HorizontalLayoutGravity = LayoutGravity.CenterHorizontal,
                MarginTop = MarginDimensions.XSMALL_MARGIN,
            };
            container.AddChild(buttonContainer);

            ContinueButton = new ButtonElement(ButtonStyle.Important)
            {
                Text = Strings.Continue,
                WidthMode = SizeMode.MatchParent
            };
            buttonContainer.AddChild(ContinueButton);

            CreateButton = new ButtonElement(ButtonStyle.DarkBackground)
            {
                Text = Strings.CreateProfile,
                WidthMode = SizeMode.MatchParent
            };
            buttonContainer.AddChild(CreateButton);

            //
            // Constraint Layout
            //
            SCConstraintSet constraintSet = new SCConstraintSet();
            // Clone runs after all children are added; ProfileList alone gets a height constraint,
            // since its top and bottom are both connected and it fills the space between the top
            // block and the button block.
            constraintSet.Clone(container);
            constraintSet.ConstrainHeight(ProfileList, -1);
            constraintSet.Connect(profileLabelContainer, ConstraintSide.Top, null, ConstraintSide.Top, 0);
            constraintSet.Connect(ProfileList, ConstraintSide.Top, profileLabelContainer, ConstraintSide.Bottom, 0);
            constraintSet.Connect(ProfileList, ConstraintSide.Bottom, buttonContainer, ConstraintSide.Top, 0);
            // buttonContainer has only a bottom connection, so it sits at the container's bottom
            // with its wrapped height, and the list above it takes whatever height is left.
            constraintSet.Connect(buttonContainer, ConstraintSide.Bottom, null, ConstraintSide.Bottom, 0);
            constraintSet.ApplyTo(container);
        }
    }
}
