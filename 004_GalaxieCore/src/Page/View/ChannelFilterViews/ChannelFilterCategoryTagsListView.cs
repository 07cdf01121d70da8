/*
 * Builds a list screen for channel filter category tags: a transparent result list and a centred
 * two-line message shown when the list is empty. CreateViewContent must run before
 * UpdateEmptyListText, because it creates the text elements and the message container that the
 * update writes to. The list sits in an absolute container that fills the view. The empty message
 * is added straight to the view as a sibling of that container, so the controller can show it over
 * the list area without changing the list. FullPage and the tablet check only affect the list
 * width, and are read once while the content is built.
 */
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Component;
using Galaxie.Core.Page.Controller.ChannelFilterController;
using Galaxie.Core.Resources;
using Stingray.UI.Behavior.Style;
using Stingray.UI.Device;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.View.ChannelFilterViews
{
    public class ChannelFilterCategoryTagsListView : RetryView, IChannelFilterCategoryTagListView
    {
        #region Properties

        /// <summary>
        /// Read only inside CreateViewContent. Changing it after the content is built does not
        /// resize the list.
        /// </summary>
        public bool FullPage { get; set; } = true;

        public IUIElementContainer Container { get; private set; }

        /// <summary>
        /// Null until CreateViewContent has run. The same holds for EmptySecondLine and
        /// emptyListView.
        /// </summary>
        public ITextElement EmptyFirstLine { get; private set; }
        public ITextElement EmptySecondLine { get; private set; }

        public IListResultContainer ListResultView { get; private set; }
        private IUIElementContainer emptyListView;

        protected override ILoadingBehaviourStyle LoaderStyle { get; } = LoadingStyle.WhiteLoaderOnTransparentBackground;

        #endregion Properties

        #region Methods

        /// <summary>
        /// Both texts are written even when show is false, so hidden text stays stored. Gone takes
        /// the message out of layout, where merely hiding it would keep its space. Calling this
        /// before CreateViewContent throws a NullReferenceException on EmptyFirstLine.
        /// </summary>
        public void UpdateEmptyListText(bool show, string firstLineText, string secondLineText)
        {
            EmptyFirstLine.Text = firstLineText;
            EmptySecondLine.Text = secondLineText;
            emptyListView.Visibility = show ? Visibility.Visible : Visibility.Gone;
        }

        protected override void CreateViewContent()
        {
            // Container is the same element as View, so the empty message added to it below is a
            // sibling of absoluteContainer, not a child of the list.
            Container = View;

            var absoluteContainer = new UIElementAbsoluteContainer
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.MatchParent
            };
            View.AddChild(absoluteContainer);

            // Create the CM CategoryProgram list
            ListResultView = new ListResultContainer
            {
                WidthMode = SizeMode.Percent,
                HeightMode = SizeMode.MatchParent,
                HorizontalLayoutGravity = LayoutGravity.Center,
                BackgroundColor = Color.TRANSPARENT
            };
            ListResultView.ResultList.SeparatorColor = Colors.GrayDark4DAlpha50;
            // Separator lines are inset 20 from the left on tablets and 12 on other devices, with
            // no right inset.
            ListResultView.ResultList.SetSeparatorInset((DeviceUtils.IsTablet ? 20 : 12), 0);

            absoluteContainer.AddChild(ListResultView);

            // Create our Loader and the other commons UIElements
            LoadingContainer = LoadView.CreateLoadingContainer(LoaderStyle);
            // The loader is a child of the list container, so it covers the list area only.
            ListResultView.AddChild(LoadingContainer);

            // The list starts in Percent mode. Only a full-page tablet layout gives it a width of
            // 0.8. Every other case switches it to MatchParent, so no percentage is ever needed
            // there.
            if (DeviceUtils.IsTablet && FullPage)
                ListResultView.WidthPercent = .8f;
            else
                ListResultView.WidthMode = SizeMode.MatchParent;

            // The message block wraps its content height and is vertically centred, with side
            // padding so long text does not touch the edges.
            emptyListView = new UIElementStackContainer
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.WrapContent,
                VerticalLayoutGravity = LayoutGravity.Center,
                PaddingLeft = PaddingDimensions.SIDE_PADDING,
                PaddingRight = PaddingDimensions.SIDE_PADDING
            };
            Container.AddChild(emptyListView);

            EmptyFirstLine = new TextElement(TextStyle.BoldText)
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.WrapContent,
                TextAlignment = Stingray.UI.Widget.Style.Interface.TextAlignment.Center,
                HorizontalLayoutGravity = LayoutGravity.Center,
                Font = Stingray.UI.Graphic.Font.MakeSystemFont(FontType.Bold, FontDimensions.LARGE_FONT_SIZE)
            };
            emptyListView.AddChild(EmptyFirstLine);

            // The second line has no style argument and no alignment setting, unlike the first
            // line, which is bold and centred.
            EmptySecondLine = new TextElement
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.WrapContent,
                PaddingTop = PaddingDimensions.TOP_PADDING,
                Font = Stingray.UI.Graphic.Font.MakeSystemFont(FontType.Normal, FontDimensions.MEDIUM_FONT_SIZE)
            };
            emptyListView.AddChild(EmptySecondLine);
        }

        #endregion Methods
    }
}
