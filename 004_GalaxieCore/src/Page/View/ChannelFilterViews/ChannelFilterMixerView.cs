/*
 * Phone version of the filter mixer: a black result list on top and a horizontal strip of filter
 * tag slots pinned to the bottom. Each slot fills the width and is the standard button height plus
 * 20 tall. The bordered box inside is the standard button height, which leaves about 10 units
 * above and below it. A constraint set ties the list's bottom edge to the top of the tag strip, so
 * the list fills whatever height the strip leaves.
 */
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Component;
using Stingray.UI.Behavior.Style;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.View.ChannelFilterViews
{
    public class ChannelFilterMixerView : ChannelFilterMixerBaseView
    {
        #region Constants

        private const int IN_BETWEEN_PADDING = 20;
        private const int SIDE_PADDING = 40;

        #endregion Constants

        #region Properties  

        protected override ILoadingBehaviourStyle LoaderStyle { get; } = LoadingStyle.WhiteLoaderOnBlackOpaqueBackground;

        #endregion Properties

        #region Methods

        /// <summary>
        /// A visible slot is restored to full width and button height plus 20. A hidden slot gets
        /// zero width and height, so it takes no space in the strip.
        /// </summary>
        public override void UpdateLayoutVisibility(IUIElementContainer layout)
        {
            if (layout.Visibility == Visibility.Visible)
            {
                layout.WidthMode = SizeMode.MatchParent;
                layout.Height = Constant.UI.Dimensions.BUTTON_STANDARD_HEIGHT + IN_BETWEEN_PADDING;
            }
            else
            {
                layout.Width = 0;
                layout.Height = 0;
            }
        }

        /// <summary>
        /// The retry view is placed inside the result list, not over the tag strip.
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
                WidthMode = SizeMode.MatchParent,
                Height = Constant.UI.Dimensions.BUTTON_STANDARD_HEIGHT + IN_BETWEEN_PADDING
            };
        }

        /// <summary>
        /// The strip uses Horizontal orientation, with 40 units of side padding and 10 units at the
        /// top and bottom.
        /// </summary>
        protected override void CreateMainLayout()
        {
            ChannelFilterTagView = new UIElementStackContainer
            {
                Orientation = Orientation.Horizontal,
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.WrapContent,
                PaddingLeft = SIDE_PADDING,
                PaddingRight = SIDE_PADDING,
                PaddingTop = 10,
                PaddingBottom = 10
            };
            View.AddChild(ChannelFilterTagView);

            // HeightMode is Percent with no percentage set. The actual height comes from the
            // constraints applied at the end of this method.
            ResultView = new ListResultContainer
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.Percent,
                BackgroundColor = Colors.Black,
            };
            ResultView.ResultList.SeparatorColor = Colors.GrayDark4DAlpha50;

            View.AddChild(ResultView);

            // Create our Loader and the other commons UIElements
            LoadingContainer = LoadView.CreateLoadingContainer(LoaderStyle);
            ResultView.AddChild(LoadingContainer);

            // The constraint set is cloned from the view after both children are added, so it can
            // refer to them.
            var constraines = new SCConstraintSet();
            constraines.Clone(View);

            // The list height is constrained with -1, and its top is tied to the view's top and
            // its bottom to the strip's top. The strip's bottom is tied to the view's bottom, so
            // the list's height depends on the strip's wrapped height.
            constraines.ConstrainHeight(ResultView, -1);

            constraines.Connect(ChannelFilterTagView, ConstraintSide.Bottom, null, ConstraintSide.Bottom);
            constraines.Connect(ResultView, ConstraintSide.Bottom, ChannelFilterTagView, ConstraintSide.Top);
            constraines.Connect(ResultView, ConstraintSide.Top, null, ConstraintSide.Top);

            constraines.ApplyTo(View);
        }

        #endregion Methods
    }
}
