/*
 * Tablet version of the filter mixer: tag slots in a column on the left 42% of the view and a
 * white result list on the right 58%. Each slot and the add row is 80% of the column width,
 * centred, and the standard button height plus 10 tall. The bordered box inside each slot is the
 * standard button height, so a 10-unit gap is shared between the space above and below it.
 */
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Component;
using Stingray.UI.Behavior.Style;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.View.ChannelFilterViews
{
    public class ChannelFilterMixerTabletView : ChannelFilterMixerBaseView
    {
        #region Constants

        private const int BIG_PADDING = 50;
        private const int IN_BETWEEN_PADDING = 10;

        #endregion Constants

        #region Properties  

        protected override ILoadingBehaviourStyle LoaderStyle { get; } = LoadingStyle.GrayLoaderOnWhiteBackground;

        #endregion Properties

        #region Methods

        /// <summary>
        /// A visible slot is restored to 80% width and button height plus 10. A hidden slot gets
        /// zero width and height, so it takes no room in the column.
        /// </summary>
        public override void UpdateLayoutVisibility(IUIElementContainer layout)
        {
            if (layout.Visibility == Visibility.Visible)
            {
                layout.WidthPercent = 0.8f;
                layout.Height = Constant.UI.Dimensions.BUTTON_STANDARD_HEIGHT + IN_BETWEEN_PADDING;
            }
            else
            {
                layout.Width = 0;
                layout.Height = 0;
            }
        }

        /// <summary>
        /// The retry view goes inside the result list, so it covers only the list area on the
        /// right.
        /// </summary>
        protected override IRetryView CreateAndAddRetryView()
        {
            var retryView = new RetryViewComponent();
            ResultView.AddChild(retryView);
            return retryView;
        }

        protected override UIElementAbsoluteContainer CreateChannelFilterLayout()
        {
            return new UIElementAbsoluteContainer
            {
                Height = Constant.UI.Dimensions.BUTTON_STANDARD_HEIGHT + IN_BETWEEN_PADDING,
                WidthPercent = 0.8f,
                HorizontalLayoutGravity = LayoutGravity.Center
            };
        }

        /// <summary>
        /// The column and the list split the width 42% to 58%, which adds up to the full view
        /// width. The column starts 50 units below the top.
        /// </summary>
        protected override void CreateMainLayout()
        {
            ChannelFilterTagView = new UIElementStackContainer()
            {
                HeightMode = SizeMode.WrapContent,
                WidthPercent = 0.42f,
                HorizontalLayoutGravity = LayoutGravity.Left,
                VerticalLayoutGravity = LayoutGravity.Top,
                PaddingTop = BIG_PADDING,
            };
            View.AddChild(ChannelFilterTagView);

            ResultView = new ListResultContainer
            {
                HeightMode = SizeMode.MatchParent,
                WidthPercent = .58f,
                HorizontalLayoutGravity = LayoutGravity.Right,
                BackgroundColor = Colors.White,
            };
            // A light separator is used because this list has a white background, where the phone
            // version uses a black one.
            ResultView.ResultList.SeparatorColor = Colors.GrayLight7DAlpha50;

            View.AddChild(ResultView);

            // Create our Loader and the other commons UIElements
            LoadingContainer = LoadView.CreateLoadingContainer(LoaderStyle);
            ResultView.AddChild(LoadingContainer);
        }

        #endregion Methods
    }
}
