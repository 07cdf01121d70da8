/*
 * Builds the watermark recording screen as two sibling containers in View. One is an instruction
 * stack with a text, a TV picture and a footer holding the record and other-options buttons. The
 * other is a constraint-laid record panel with a status text, a layered phone graphic, and waiting
 * and verify texts. CreateUIElements assigns every public property declared here;
 * CreateVolumeContainer supplies VolumeContainer and WatermarkGlow and must run before the
 * constraint set that refers to VolumeContainer. InstructionText and StatusText get no text here,
 * and nothing here switches which container or text is visible.
 */
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Controller.LoginController;
using Galaxie.Core.Resources;
using Stingray.UI.Behavior.Style;
using Stingray.UI.Device;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.View.LoginViews
{
    public class WatermarkView : BaseView, IWatermarkView
    {
        /// <summary>
        /// Side length of the square phone graphic: 60% of the screen's shorter side, truncated to
        /// int. For example, 1080 gives 648, and the middle phone at size / 2 gets 324.
        /// </summary>
        private readonly int size = (int)(DefaultStyles.ScreenShorterSide * .6f);

        public ITextElement InstructionText { get; private set; }

        public IUIElementContainer InstructionView { get; private set; }

        public IButtonElement OtherOptionsButton { get; private set; }

        public IButtonElement RecordButton { get; private set; }

        public IUIElementContainer RecordView { get; private set; }

        public ITextElement StatusText { get; private set; }

        public IImageElement TvImage { get; private set; }

        public ITextElement VerifyText { get; private set; }

        public IUIElementContainer VolumeContainer { get; private set; }

        public ITextElement WaitingText { get; private set; }

        public IImageElement WatermarkGlow { get; private set; }

        protected override void CreateUIElements()
        {
            InstructionView = new UIElementStackContainer(ContainerStyle.LoginMainContainer)
            {
                Orientation = Orientation.Vertical,
                Distribution = Distribution.Equal
            };
            View.AddChild(InstructionView);

            // Zero-height spacers are added first and last in the Equal-distributed stack. The
            // text, TV picture and button footer sit between them.
            InstructionView.AddChild(new UIElement { Height = 0 });

            // Instruction text
            InstructionText = new TextElement
            {
                Font = Fonts.LIGHT.WithSize(FontDimensions.XXLARGE_FONT_SIZE),
                TextColor = Colors.StingrayBlue,
                WidthMode = SizeMode.MatchParent
            };
            InstructionView.AddChild(InstructionText);

            TvImage = new ImageElement
            {
                Image = Stingray.UI.Widget.Image.FromResource(Images.WatermarkImageTv),
                HeightPercent = .3f,
                WidthMode = SizeMode.MatchParent
            };
            InstructionView.AddChild(TvImage);

            // The footer takes the login width fraction and centers it, so the full-width buttons
            // inside it share that width.
            UIElementStackContainer buttonFooter = new UIElementStackContainer
            {
                Orientation = Orientation.Vertical,
                HorizontalLayoutGravity = LayoutGravity.CenterHorizontal,
                WidthPercent = Dimensions.LOGIN_WIDTH_PERCENTAGE
            };
            InstructionView.AddChild(buttonFooter);

            InstructionView.AddChild(new UIElement { Height = 0 });

            RecordButton = new ButtonElement(ButtonStyle.Important)
            {
                Text = Strings.WatermarkStartButtonText,
                WidthMode = SizeMode.MatchParent
            };
            buttonFooter.AddChild(RecordButton);

            // This button is given no text here.
            OtherOptionsButton = new ButtonElement(ButtonStyle.DarkBackground)
            {
                WidthMode = SizeMode.MatchParent,
                Visibility = Visibility.Gone, 
                Height = 0 //UI edge case: If we remove the top part after displaying error in ampiness. This prevents the backgrounds border from moving.
            };
            buttonFooter.AddChild(OtherOptionsButton);

            // RecordView is exposed as IUIElementContainer but built as a ConstraintContainer. The
            // cast further down depends on that.
            RecordView = new ConstraintContainer(ContainerStyle.LoginMainContainer)
            {
                HorizontalLayoutGravity = LayoutGravity.CenterHorizontal,
                PaddingBottom = 0
            };
            View.AddChild(RecordView);

            StatusText = new TextElement(TextStyle.BlueTitle)
            {
                Font = Fonts.BOLD.WithSize(FontDimensions.XXXLARGE_FONT_SIZE),
                HorizontalLayoutGravity = LayoutGravity.CenterHorizontal
            };
            RecordView.AddChild(StatusText);

            // CreateVolumeContainer both returns and stores VolumeContainer. It has to be added
            // before the constraint set below refers to it.
            RecordView.AddChild(CreateVolumeContainer());

            WaitingText = new TextElement
            {
                Text = Strings.WatermarkWaitingText,
                Font = Fonts.LIGHT.WithSize(FontDimensions.XXLARGE_FONT_SIZE),
                TextColor = Colors.White,
                WidthMode = SizeMode.MatchParent,
                HorizontalLayoutGravity = LayoutGravity.CenterHorizontal
            };
            RecordView.AddChild(WaitingText);

            VerifyText = new TextElement
            {
                Text = Strings.WatermarkVerifyText,
                Font = Fonts.LIGHT.WithSize(FontDimensions.XXLARGE_FONT_SIZE),
                TextColor = Colors.White,
                WidthMode = SizeMode.MatchParent,
                HorizontalLayoutGravity = LayoutGravity.CenterHorizontal
            };
            RecordView.AddChild(VerifyText);

            // The cast only succeeds because RecordView was created as a ConstraintContainer
            // above.
            ConstraintContainer constraintContainer = (ConstraintContainer)RecordView;

            SCConstraintSet set = new SCConstraintSet();

            // The set is cloned after all four children are in RecordView, so the connections
            // below build on their current constraints.
            set.Clone(constraintContainer);

            // StatusText sits directly above the graphic. WaitingText and VerifyText both attach
            // their tops to the graphic's bottom, so they take the same slot under it.
            set.Connect(StatusText, ConstraintSide.Bottom, VolumeContainer, ConstraintSide.Top);
            set.Connect(WaitingText, ConstraintSide.Top, VolumeContainer, ConstraintSide.Bottom);
            set.Connect(VerifyText, ConstraintSide.Top, VolumeContainer, ConstraintSide.Bottom);

            set.ApplyTo(constraintContainer);
        }

        /// <summary>
        /// Builds the square phone graphic, stores it in VolumeContainer and returns it, so the
        /// caller can add it and later constrain it by that property.
        /// </summary>
        private IUIElement CreateVolumeContainer()
        {
            // The container is an absolute container, size by size, centered both ways. Its three
            // images are added in a fixed order: back, glow, middle.
            VolumeContainer = new UIElementAbsoluteContainer
            {
                HorizontalLayoutGravity = LayoutGravity.CenterHorizontal,
                VerticalLayoutGravity = LayoutGravity.CenterVertical,
                Width = size,
                Height = size,
                MarginBottom = MarginDimensions.SMALL_MARGIN,
                MarginTop = MarginDimensions.SMALL_MARGIN
            };

            // The back image matches the parent in both directions, so it fills the whole
            // size-by-size square.
            VolumeContainer.AddChild(new ImageElement
            {
                Image = Stingray.UI.Widget.Image.FromResource(Images.WatermarkBackPhone),
                HeightMode = SizeMode.MatchParent,
                WidthMode = SizeMode.MatchParent,
            });

            // The glow is kept in WatermarkGlow so code outside this method can reach it. It has
            // the same explicit size as the container and is centered.
            WatermarkGlow = new ImageElement
            {
                Image = Stingray.UI.Widget.Image.FromResource(Images.WatermarkLight),
                Height = size,
                Width = size,
                HorizontalLayoutGravity = LayoutGravity.CenterHorizontal,
                VerticalLayoutGravity = LayoutGravity.CenterVertical,
            };
            VolumeContainer.AddChild(WatermarkGlow);

            // The middle phone is half the side length, using integer division, and centered. For
            // an odd size such as 649, it gets 324.
            VolumeContainer.AddChild(
                new ImageElement
                {
                    Image = Stingray.UI.Widget.Image.FromResource(Images.WatermarkMiddlePhone),
                    Height = size / 2,
                    Width = size / 2,
                    HorizontalLayoutGravity = LayoutGravity.CenterHorizontal,
                    VerticalLayoutGravity = LayoutGravity.CenterVertical,
                }
            );

            return VolumeContainer;
        }
    }
}
