/*
 * Shared base for the channel filter mixer screens. It builds three removable filter tag slots and
 * an "add filter" button above or beside a result list. Subclasses supply the overall layout
 * through CreateMainLayout, each slot container through CreateChannelFilterLayout, and the sizing
 * of a slot when it is shown or hidden through UpdateLayoutVisibility. CreateViewContent calls
 * CreateMainLayout first, because every later step uses the ChannelFilterTagView and ResultView
 * that it must assign. It then fills the tag view in a fixed order: slot 0, slot 1, slot 2, an
 * optional tablet spacer, then the add button. The public slot properties are assigned only at the
 * very end.
 */
using Galaxie.Core.Page.Component;
using Galaxie.Core.Page.Controller.ChannelFilterController;
using Galaxie.Core.Resources;
using Stingray.UI.Behavior.Style;
using Stingray.UI.Device;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.View.ChannelFilterViews
{
    public abstract class ChannelFilterMixerBaseView : RetryView, IChannelFilterMixerView
    {
        #region Methods

        /// <summary>
        /// The layout's current Visibility decides how an implementation sizes it. The controller
        /// can call this after toggling a slot so that a hidden slot gives up its space.
        /// </summary>
        public abstract void UpdateLayoutVisibility(IUIElementContainer layout);

        /// <summary>
        /// Called four times per build, once for each tag slot and once for the add-filter row, so
        /// each call must return a new container.
        /// </summary>
        protected abstract UIElementAbsoluteContainer CreateChannelFilterLayout();
        /// <summary>
        /// Must assign both ChannelFilterTagView and ResultView. CreateViewContent dereferences
        /// ResultView right after this call, and CreateChannelFilterTagView dereferences
        /// ChannelFilterTagView.
        /// </summary>
        protected abstract void CreateMainLayout();

        /// <summary>
        /// The index suffixes match the build order: 0 is the first slot added to the tag view, 2
        /// the last. All nine slot properties are null until CreateViewContent finishes.
        /// </summary>
        public IImageButtonElement DeleteFilter0 { get; protected set; }
        public IImageButtonElement DeleteFilter1 { get; protected set; }
        public IImageButtonElement DeleteFilter2 { get; protected set; }
        public IButtonElement FilterButton0 { get; protected set; }
        public IButtonElement FilterButton1 { get; protected set; }
        public IButtonElement FilterButton2 { get; protected set; }
        public IUIElementContainer FilterButtonLayout0 { get; protected set; }
        public IUIElementContainer FilterButtonLayout1 { get; protected set; }
        public IUIElementContainer FilterButtonLayout2 { get; protected set; }
        public IListResultContainer ResultView { get; protected set; }
        public IButtonElement SelectAFilterButton { get; protected set; }
        public IUIElementContainer SelectAFilterLayout { get; protected set; }
        protected UIElementStackContainer ChannelFilterTagView { get; set; }

        /// <summary>
        /// Appends the slot layout to the tag view, so the call order sets the slot order. Inside
        /// the slot it adds a bordered box with a left-aligned text button and a square minus-image
        /// delete button, and returns both buttons to the caller.
        /// </summary>
        protected void CreateChannelFilterTagView(IUIElementContainer layout, out IButtonElement button, out IImageButtonElement deleteButton)
        {
            ChannelFilterTagView.AddChild(layout);

            // The box height is the standard button height. The slot is taller than that, and the
            // box is centred vertically, which splits the extra slot height into equal gaps above
            // and below.
            var borderElement = new ConstraintContainer {
                BackgroundColor = Constant.UI.Colors.GrayColorHeaderBackground50,
                BorderColor = Constant.UI.Colors.GrayDark4D,
                BorderWidth = 1,
                CornerRadius = Constant.UI.Dimensions.BUTTON_SMALL_CORNER_RADIUS,
                Height = Constant.UI.Dimensions.BUTTON_STANDARD_HEIGHT, //This is also the min height of what is displayed on the choose filters' list's top container.
                WidthMode = Stingray.UI.Property.Interface.SizeMode.MatchParent,
                VerticalLayoutGravity = Stingray.UI.Property.Interface.LayoutGravity.Center
            };
            layout.AddChild(borderElement);

            button = new ButtonElement {
                HeightMode = Stingray.UI.Property.Interface.SizeMode.MatchParent,
                PaddingLeft = 15,
                BorderWidth = 0,
                CornerRadius = 0,
                TextAlignment = Stingray.UI.Widget.Style.Interface.TextAlignment.Left,
                Font = Constant.UI.Fonts.SEMIBOLD.WithSize(Constant.UI.FontDimensions.LARGE_FONT_SIZE)
            };

            button.SetTextColorForState(Constant.UI.Colors.White, ControlElementState.Normal);
            button.SetTextColorForState(Constant.UI.Colors.White, ControlElementState.SelectedPressed);
            button.SetBackgroundColorForState(Stingray.UI.Graphic.Color.TRANSPARENT, ControlElementState.Normal);
            button.SetBackgroundColorForState(Constant.UI.Colors.GrayDark4DAlpha50, ControlElementState.SelectedPressed);

            borderElement.AddChild(button);

            // The delete button is square: its width equals the standard button height, so it
            // matches the box height.
            deleteButton = new ImageButtonElement
            {
                Height = Constant.UI.Dimensions.BUTTON_STANDARD_HEIGHT,
                Width = Constant.UI.Dimensions.BUTTON_STANDARD_HEIGHT,
                BorderWidth = 0,
                Image = Images.ButtonMinusFilter
            };
            deleteButton.SetBackgroundColorForState(Stingray.UI.Graphic.Color.TRANSPARENT, ControlElementState.Normal);
            deleteButton.SetBackgroundColorForState(Constant.UI.Colors.GrayDark4DAlpha50, ControlElementState.SelectedPressed);

            borderElement.AddChild(deleteButton);

            // The constraint set is cloned from the box only after both buttons are added, so it
            // can refer to them. The text button is pinned to the box's left edge and to the
            // delete button's left edge, and the delete button is pinned to the box's right edge.
            // The delete button therefore sits at the far right, and the text button fills the
            // rest of the box.
            var constraintSet = new SCConstraintSet();
            constraintSet.Clone(borderElement);
            constraintSet.ConstrainWidth(button, -1);
            constraintSet.Connect(button, ConstraintSide.Left, null, ConstraintSide.Left);
            constraintSet.Connect(button, ConstraintSide.Right, deleteButton, ConstraintSide.Left);
            constraintSet.Connect(deleteButton, ConstraintSide.Right, null, ConstraintSide.Right);

            constraintSet.ApplyTo(borderElement);
        }

        protected override void CreateViewContent()
        {
            CreateMainLayout();

            // Separator lines are inset 20 from the left on tablets and 12 otherwise. This runs
            // right after CreateMainLayout, which has to create ResultView first.
            ResultView.ResultList.SetSeparatorInset((DeviceUtils.IsTablet ? 20 : 12), 0);
            
            var tagLayout0 = CreateChannelFilterLayout();
            CreateChannelFilterTagView(tagLayout0, out var tagButton0, out var tagDeleteButton0);

            var tagLayout1 = CreateChannelFilterLayout();
            CreateChannelFilterTagView(tagLayout1, out var tagButton1, out var tagDeleteButton1);

            var tagLayout2 = CreateChannelFilterLayout();
            CreateChannelFilterTagView(tagLayout2, out var tagButton2, out var tagDeleteButton2);
            
            // On tablets a full-width spacer 50 units high separates the three slots from the add
            // button below them.
            if (DeviceUtils.IsTablet)
                ChannelFilterTagView.AddChild(new UIElement { WidthMode = Stingray.UI.Property.Interface.SizeMode.MatchParent, Height = 50 });
            
            // The add button gets a slot container of its own, so it lines up with the tag slots
            // in width and alignment.
            SelectAFilterLayout = CreateChannelFilterLayout(); //Aligned container
            SelectAFilterButton = new ButtonElement
            {
                BackgroundColor = Constant.UI.Colors.StingrayBlue,
                WidthMode = Stingray.UI.Property.Interface.SizeMode.MatchParent,
                Height = Constant.UI.Dimensions.BUTTON_STANDARD_HEIGHT, //This is also the min height of what is displayed on the choose filters' list's top container.
                CornerRadius = Constant.UI.Dimensions.BUTTON_SMALL_CORNER_RADIUS,
                BorderWidth = 0,
                TextAlignment = Stingray.UI.Widget.Style.Interface.TextAlignment.Center,
                VerticalLayoutGravity = Stingray.UI.Property.Interface.LayoutGravity.Center,
                Font = Constant.UI.Fonts.SEMIBOLD.WithSize(Constant.UI.FontDimensions.LARGE_FONT_SIZE),
                Text = Strings.AddVibeFilter,
            };

            SelectAFilterButton.SetTextColorForState(Constant.UI.Colors.White, ControlElementState.Normal);
            SelectAFilterButton.SetTextColorForState(Constant.UI.Colors.White, ControlElementState.SelectedPressed);
            SelectAFilterButton.SetBackgroundColorForState(Constant.UI.Colors.StingrayBlue, ControlElementState.Normal);
            SelectAFilterButton.SetBackgroundColorForState(Constant.UI.Colors.StingrayBluePressed, ControlElementState.SelectedPressed);
            
            SelectAFilterLayout.AddChild(SelectAFilterButton);
            ChannelFilterTagView.AddChild(SelectAFilterLayout);

            // The public properties are set only after every element has been built and added.
            FilterButtonLayout0 = tagLayout0;
            FilterButtonLayout1 = tagLayout1;
            FilterButtonLayout2 = tagLayout2;
            FilterButton0 = tagButton0;
            FilterButton1 = tagButton1;
            FilterButton2 = tagButton2;
            DeleteFilter0 = tagDeleteButton0;
            DeleteFilter1 = tagDeleteButton1;
            DeleteFilter2 = tagDeleteButton2;
        }

        #endregion Methods
    }
}
