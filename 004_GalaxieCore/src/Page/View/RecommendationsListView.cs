/*
 * Builds the recommendations screen as one transparent list result container with dimmed
 * separators, holding the loading container, with retry support inherited from RetryView. Layout
 * depends on the device: on tablets the list is centered at 80 percent width with wider separator
 * insets, and on other devices its width mode is switched to Match.
 */
using Galaxie.Core.Page.Component;
using Galaxie.Core.Page.Controller;
using Galaxie.Core.Constant.UI;
using Stingray.UI.Behavior.Style;
using Stingray.UI.Device;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.View
{
    /// <summary>
    /// Default view for recommendations list.
    /// </summary>
    public class RecommendationsListView : RetryView, IRecommendationsListView
    {
        #region Properties

        /// <summary>
        /// Instance of ListResultContainer.
        /// </summary>
        public IListResultContainer ListResultView { get; private set; }

        #endregion

        #region Protected Methods

        protected override void CreateViewContent()
        {
            // The device check is read once, so the inset choice and the width choice below agree.
            var isTablet = DeviceUtils.IsTablet;
            // WidthMode starts as Fill and is settled at the end of the method by the tablet
            // branch.
            this.ListResultView = new ListResultContainer
                                    {
                                        WidthMode = SizeMode.Fill,
                                        HeightMode = SizeMode.Match,
                                        HorizontalLayoutGravity = LayoutGravity.CenterHorizontal,
                                        BackgroundColor = Color.TRANSPARENT,
                                    };
            this.ListResultView.ResultList.SeparatorColor = Colors.GrayDark4DAlpha50;
            // The first inset argument is 20 on tablets and 12 otherwise, and the second is 0.
            this.ListResultView.ResultList.SetSeparatorInset(isTablet ? 20 : 12, 0);
            this.View.AddChild(this.ListResultView);

            LoadingContainer = CreateLoadingContainer(LoaderStyle);
            ListResultView.AddChild(LoadingContainer);

            // On tablets, the 0.8 WidthPercent combined with the CenterHorizontal gravity set
            // above narrows and centers the list, and Fill is kept. Other devices replace Fill
            // with Match.
            if (isTablet)
            {
                this.ListResultView.WidthPercent = 0.8f;
            }
            else
            {
                this.ListResultView.WidthMode = SizeMode.Match;
            }
        }

        protected override ILoadingBehaviourStyle LoaderStyle { get; } = LoadingStyle.WhiteLoaderOnBlackOpaqueBackground;

        #endregion
    }
}
