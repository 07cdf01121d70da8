/*
 * Builds the provider selection screen inside one constraint container: a filter field, a list
 * area that also hosts the loading indicator, and a fixed message for providers not in the list.
 * The three children are added first, then a constraint set cloned from the container chains them
 * top to bottom and is applied back. That chain fixes the field at the top and the message at the
 * bottom, and places the list between them. FilterField and ListContainer are assigned only in
 * CreateViewContent.
 */
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Component;
using Galaxie.Core.Page.Controller.LoginController;
using Galaxie.Core.Resources;
using Stingray.UI.Behavior.Style;
using Stingray.UI.Device;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.View.LoginViews
{
    public class TvProviderListView : RetryView, ITvProviderListView
    {
        protected override ILoadingBehaviourStyle LoaderStyle { get; } = LoadingStyle.WhiteLoaderOnTransparentBackground;

        public IEditTextElement FilterField { get; private set; }

        public IListResultContainer ListContainer { get; private set; }

        protected override void CreateViewContent()
        {
            // Main container
            ConstraintContainer mainContainer = new ConstraintContainer(ContainerStyle.LoginMainContainer)
            {
                Width = (int)(DefaultStyles.ScreenShorterSide * Dimensions.LOGIN_WIDTH_PERCENTAGE),
                PaddingLeft = 0,
                PaddingRight = 0,
                PaddingTop = 20,
                PaddingBottom = 5
            };

            View.AddChild(mainContainer);

            // Add the filter field
            FilterField = new EditTextElement
            {
                WidthMode = SizeMode.MatchParent,
                Hint = Strings.TvProviderFilterHint,
                MarginLeft = PaddingDimensions.LOGIN_SIDE_PADDING,
                MarginRight = PaddingDimensions.LOGIN_SIDE_PADDING
            };
            mainContainer.AddChild(FilterField);

            // Side padding on the list matches the filter field's side margins, so rows line up
            // with the field. AddSeparator is turned off through the nested ResultList
            // initializer.
            ListContainer = new ListResultContainer
            {
                HeightMode = SizeMode.NoSizeConstraint,
                WidthMode = SizeMode.MatchParent,
                MarginTop = MarginDimensions.XSMALL_MARGIN,
                MarginBottom = MarginDimensions.XSMALL_MARGIN,
                PaddingLeft = PaddingDimensions.LOGIN_SIDE_PADDING,
                PaddingRight = PaddingDimensions.LOGIN_SIDE_PADDING,
                BackgroundColor = Color.TRANSPARENT,
                ResultList =
                {
                    AddSeparator = false
                }
            };
            mainContainer.AddChild(ListContainer);

            // The loading container is built by the static LoadView helper with this view's own
            // LoaderStyle. It is stored in the inherited LoadingContainer and placed inside the
            // list, so the loader appears in the list area.
            LoadingContainer = LoadView.CreateLoadingContainer(LoaderStyle);
            ListContainer.AddChild(LoadingContainer);

            // The message has a fixed text, a gray translucent rounded background and at most
            // three lines. AdjustFontSizeToWidth with a 0.75 minimum factor lets its font shrink
            // to fit narrow widths.
            TextElement noMatchText = new TextElement
            {
                WidthMode = SizeMode.WrapContent,
                HeightMode = SizeMode.WrapContent,
                PaddingTop = 3,
                PaddingBottom = 3,
                PaddingLeft = MarginDimensions.SMALL_MARGIN,
                PaddingRight = MarginDimensions.SMALL_MARGIN,
                MarginLeft = MarginDimensions.SMALL_MARGIN,
                MarginRight = MarginDimensions.SMALL_MARGIN,
                HorizontalLayoutGravity = LayoutGravity.CenterHorizontal,
                Text = Strings.ProviderNotListedMessage,
                AdjustFontSizeToWidth = true,
                MinimumScalingFactor = .75f,
                Lines = 3,
                TextAlignment = TextAlignment.CenterHorizontal,
                Font = Fonts.NORMAL.WithSize(FontDimensions.MEDIUM_FONT_SIZE),
                TextColor = Colors.White,
                BackgroundColor = Colors.GrayDark4DAlpha50,
                CornerRadius = 4
            };

            mainContainer.AddChild(noMatchText);

            SCConstraintSet set = new SCConstraintSet();

            // Clone runs after all three children are added, so the set starts from their current
            // constraints. None of the edits below take effect until ApplyTo.
            set.Clone(mainContainer);

            set.ConstrainHeight(ListContainer, -1);

            // FilterField's top and noMatchText's bottom connect to a null target at the two ends
            // of the chain. ListContainer spans from the field's bottom to the message's top, so
            // the list fills the stretch between them.
            set.Connect(FilterField, ConstraintSide.Top, null, ConstraintSide.Top);
            set.Connect(ListContainer, ConstraintSide.Top, FilterField, ConstraintSide.Bottom);
            set.Connect(ListContainer, ConstraintSide.Bottom, noMatchText, ConstraintSide.Top);
            set.Connect(noMatchText, ConstraintSide.Bottom, null, ConstraintSide.Bottom);

            set.ApplyTo(mainContainer);
        }
    }
}
