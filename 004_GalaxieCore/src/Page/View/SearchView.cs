/*
 * Builds a search screen with a search bar at the top and a content area below it. The content
 * area holds the result list, the empty-state block, the loading container and, once requested,
 * the retry view. The bar is a vertical stack: a constraint-laid row of magnifier icon, text field
 * and clear button, followed by a one-unit blue underline. Two constraint sets chain that row edge
 * to edge and stretch the content area from the bar's bottom to the view's bottom. On tablets the
 * bar and list narrow to 70 percent width and the empty-state block to 80 percent.
 */
using Galaxie.Core.Page.Component;
using Galaxie.Core.Page.Controller;
using Communication.Galaxie;
using Galaxie.Core.Resources;
using Galaxie.Core.Setup;
using Stingray.UI.Graphic;
using Stingray.UI.Behavior.Style;
using Stingray.UI.Device;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style.Interface;
using Colors = Galaxie.Core.Constant.UI.Colors;
using FontDimensions = Galaxie.Core.Constant.UI.FontDimensions;
using Fonts = Galaxie.Core.Constant.UI.Fonts;
using MarginDimensions = Galaxie.Core.Constant.UI.MarginDimensions;
using LoadingStyle = Galaxie.Core.Constant.UI.LoadingStyle;
using Strings = Galaxie.Core.Resources.Strings;

namespace Galaxie.Core.Page.View
{
    /// <summary>
    /// Default view to display filter result and keyword filter field.
    /// </summary>
    public class SearchView : RetryView, ISearchView
    {
        #region Constants
        /// <summary>
        /// Evaluated once, when the type is first used, from the same tablet check used in
        /// CreateViewContent.
        /// </summary>
        private static readonly int PADDING_SIDE = DeviceUtils.IsTablet ? 40 : 20;
        #endregion

        #region Properties
        public IImageElement BackgroundImage { get; private set; }

        public IImageElement ClearButton { get; private set; }

        public IUIElementContainer EmptyListContainer { get; private set; }

        /// <summary>
        /// Created without text here, so whatever it shows must be set elsewhere.
        /// </summary>
        public ITextElement EmptyListText { get; private set; }

        public IEditTextElement FilterText { get; private set; }

        public IListResultContainer ListContainer { get; private set; }
        #endregion

        #region Variables
        /// <summary>
        /// Holds the list, loading container and retry view below the search bar. It must be
        /// assigned before CreateAndAddRetryView runs, because that override adds children to it.
        /// </summary>
        private IUIElementContainer contentContainer;
        #endregion

        #region Protected Methods

        /// <summary>
        /// Redirects the retry view into contentContainer instead of View, so it shares the area
        /// below the search bar and the search field stays outside it. It depends on
        /// CreateViewContent having already assigned contentContainer.
        /// </summary>
        protected override IRetryView CreateAndAddRetryView()
        {
            var retryView = new RetryViewComponent();
            this.contentContainer.AddChild(retryView);

            return retryView;
        }

        protected override void CreateViewContent()
        {
            // Vertical stack holding the input row and its underline, with 20 units of padding
            // above and below.
            var searchField = new UIElementStackContainer
                                {
                                    WidthPercent = DeviceUtils.IsTablet ? 0.7f : 1f,
                                    HeightMode = SizeMode.Wrap,
                                    Orientation = Orientation.Vertical,
                                    HorizontalLayoutGravity = LayoutGravity.CenterHorizontal,
                                    PaddingTop = 20,
                                    PaddingBottom = 20,
                                };

            // Tablets rely on the 0.7 width and horizontal centering instead of side padding.
            if (!DeviceUtils.IsTablet)
            {
                searchField.PaddingLeft = PADDING_SIDE;
                searchField.PaddingRight = PADDING_SIDE;
            }

            this.View.AddChild(searchField);

            // A constraint container, so its three children are positioned by the constraint set
            // built below rather than by the order they are added.
            var searchBackground = new ConstraintContainer
                                    {
                                        HorizontalLayoutGravity = LayoutGravity.CenterHorizontal,
                                        WidthMode = SizeMode.Match,
                                        HeightMode = SizeMode.Wrap,
                                    };
            searchField.AddChild(searchBackground);

            // A one-unit-high blue line under the input row, stacked after it in searchField.
            var barSeparator = new UIElement
                                {
                                    WidthMode = SizeMode.Match,
                                    Height = 1,
                                    BackgroundColor = Colors.StingrayBlue,
                                };
            searchField.AddChild(barSeparator);

            var magnifierButton = new ImageButtonElement
                                    {
                                        Image = Images.IconSearch,
                                        VerticalLayoutGravity = LayoutGravity.CenterVertical,
                                    };
            searchBackground.AddChild(magnifierButton);

            // The hint text depends on the app brand: Lamour gets SearchHint and every other brand
            // gets SearchHintNoVibes.
            this.FilterText = new EditTextElement
                                {
                                    Hint = AppInformation.Brand == AppBrand.Lamour
                                            ? Strings.SearchHint
                                            : Strings.SearchHintNoVibes,
                                    HintColor = Colors.GrayLight7D,
                                    VerticalLayoutGravity = LayoutGravity.CenterVertical,
                                    HeightMode = SizeMode.Wrap,
                                    KeyboardReturnType = KeyboardReturnType.Search,
                                    KeyboardAppearance = KeyboardAppearance.Dark,
                                    BackgroundColor = Color.TRANSPARENT,
                                    TextColor = Colors.White,
                                };
            searchBackground.AddChild(this.FilterText);

            this.ClearButton = new ImageElement
                                {
                                    Image = Image.FromResource(Images.SearchCancel),
                                    VerticalLayoutGravity = LayoutGravity.CenterVertical,
                                    MarginRight = MarginDimensions.XSMALL_MARGIN,
                                };
            searchBackground.AddChild(this.ClearButton);

            // The set is built from searchBackground only after all three children exist, then
            // edited and written back with ApplyTo.
            var searchFieldConstraintSet = new SCConstraintSet();
            searchFieldConstraintSet.Clone(searchBackground);
            searchFieldConstraintSet.ConstrainWidth(this.FilterText, -1);
            // The chain runs parent left, magnifier, text field, clear button, parent right, all
            // with zero margin, so the text field sits between the two icons.
            searchFieldConstraintSet.Connect(magnifierButton,
                ConstraintSide.Left,
                null,
                ConstraintSide.Left,
                0);
            searchFieldConstraintSet.Connect(this.FilterText,
                ConstraintSide.Left,
                magnifierButton,
                ConstraintSide.Right,
                0);
            searchFieldConstraintSet.Connect(this.FilterText, 
                ConstraintSide.Right,
                this.ClearButton,
                ConstraintSide.Left,
                0);
            searchFieldConstraintSet.Connect(this.ClearButton, 
                ConstraintSide.Right,
                null,
                ConstraintSide.Right,
                0);
            searchFieldConstraintSet.ApplyTo(searchBackground);

            // An absolute container, so the list, loading container and retry view can sit on top
            // of each other in the same area.
            this.contentContainer = new UIElementAbsoluteContainer
                            {
                                WidthMode = SizeMode.Match,
                                HeightMode = SizeMode.Fill,
                            };
            this.View.AddChild(this.contentContainer);

            this.ListContainer = new ListResultContainer
                            {
                                HeightMode = SizeMode.Match,
                                WidthPercent = DeviceUtils.IsTablet ? 0.7f : 1f,
                                HorizontalLayoutGravity = LayoutGravity.CenterHorizontal,
                                BackgroundColor = Color.TRANSPARENT,
                            };
            this.ListContainer.ResultList.SeparatorColor = Colors.GrayDark4DAlpha50;

            this.contentContainer.AddChild(this.ListContainer);

            // A second set on View pins the search bar to the top and stretches contentContainer
            // from the bar's bottom to the view's bottom. It is applied after both children were
            // added to View.
            var containerConstraintSet = new SCConstraintSet();
            containerConstraintSet.Clone(this.View);
            containerConstraintSet.ConstrainHeight(this.contentContainer, -1);
            containerConstraintSet.Connect(searchField,
                ConstraintSide.Top,
                null,
                ConstraintSide.Top,
                0);
            containerConstraintSet.Connect(this.contentContainer, 
                ConstraintSide.Top,
                searchField,
                ConstraintSide.Bottom, 
                0);
            containerConstraintSet.Connect(this.contentContainer, 
                ConstraintSide.Bottom,
                null,
                ConstraintSide.Bottom,
                0);
            containerConstraintSet.ApplyTo(this.View);

            // The children are one zero-height spacer, then the image-and-text block, then three
            // zero-height spacers. With Equal distribution, this one-before, three-after count
            // sets where the block lands vertically.
            this.EmptyListContainer = new UIElementStackContainer
                                        {
                                            Orientation = Orientation.Vertical,
                                            WidthPercent = DeviceUtils.IsTablet ? 0.8f : 1f,
                                            HorizontalLayoutGravity = LayoutGravity.CenterHorizontal,
                                            HeightMode = SizeMode.Match,
                                            Distribution = Distribution.Equal,
                                        };
            // Added inside the list container rather than contentContainer, so the empty state
            // shares the list's width and centering.
            this.ListContainer.AddChild(this.EmptyListContainer);

            this.EmptyListContainer.AddChild(new UIElement {Height = 0});

            var textContainer = new UIElementStackContainer
                                {
                                    WidthMode = SizeMode.Match,
                                    HeightMode = SizeMode.Wrap,
                                };
            this.EmptyListContainer.AddChild(textContainer);

            this.BackgroundImage = new ImageElement
                                    {
                                        Image = Image.FromResource(Images.SearchCategories),
                                        HorizontalLayoutGravity = LayoutGravity.CenterHorizontal,
                                    };
            textContainer.AddChild(this.BackgroundImage);
            // Text fills the width and is centered, in the large brand-blue font. Its content is
            // left for other code.
            this.EmptyListText = new TextElement
                                {
                                    HorizontalLayoutGravity = LayoutGravity.CenterHorizontal,
                                    TextColor = Colors.StingrayBlue,
                                    Font = Fonts.NORMAL.WithSize(FontDimensions.XXXLARGE_FONT_SIZE),
                                    WidthMode = SizeMode.Match,
                                };
            textContainer.AddChild(this.EmptyListText);

            this.EmptyListContainer.AddChild(new UIElement { Height = 0 });

            this.EmptyListContainer.AddChild(new UIElement { Height = 0 });

            this.EmptyListContainer.AddChild(new UIElement { Height = 0 });

            // Added to contentContainer after the list, so the loader sits in the results area and
            // not over the search bar.
            LoadingContainer = CreateLoadingContainer(LoaderStyle);
            contentContainer.AddChild(LoadingContainer);
        }

        /// <summary>
        /// White loader on a transparent background, matching the see-through list container.
        /// </summary>
        protected override ILoadingBehaviourStyle LoaderStyle { get; } = LoadingStyle.WhiteLoaderOnTransparentBackground;

		#endregion
	}
}
