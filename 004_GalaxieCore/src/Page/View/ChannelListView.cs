/*
 * Builds a transparent results list centred in the page, with its separator colour and loader
 * style taken from Theme. Theme and FullPage are read once here, so both must be set before
 * CreateViewContent runs.
 */
using Galaxie.Core.Constant;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Component;
using Galaxie.Core.Page.Controller;
using Stingray.UI.Behavior.Style;
using Stingray.UI.Device;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.View
{
    public class ChannelListView : RetryView, IChannelListView, ILikeablePaginatedListView
    {
        public IListResultContainer ListResultView { get; protected set; }
        /// <summary>
        /// Defaults to true; when it is false, the list stays full width even on tablets.
        /// </summary>
        public bool FullPage { get; set; } = true;

        public CellTheme Theme { get; set; }

        /// <summary>
        /// A Light theme gives a white loader on an opaque black background; any other theme gives
        /// a gray loader on white.
        /// </summary>
        protected override ILoadingBehaviourStyle LoaderStyle => Theme == CellTheme.Light ? LoadingStyle.WhiteLoaderOnBlackOpaqueBackground : LoadingStyle.GrayLoaderOnWhiteBackground;

        protected override void CreateViewContent()
        {
            ListResultView = new ListResultContainer
            {
                WidthMode = SizeMode.ContentMatchParentMax,
                HeightMode = SizeMode.MatchParent,
                HorizontalLayoutGravity = LayoutGravity.Center,
                BackgroundColor = Color.TRANSPARENT
            };
            ListResultView.ResultList.SetSeparatorInset(DeviceUtils.IsTablet ? 20 : 12, 0);
            ListResultView.ResultList.SeparatorColor = Theme == CellTheme.Light ? Colors.GrayDark4DAlpha50 : Colors.GrayLight7DAlpha50;
            View.AddChild(ListResultView);

            // Only a tablet showing a full page gets a list at 80% of the width; every other case
            // fills the width.
            if (DeviceUtils.IsTablet && FullPage)
                ListResultView.WidthPercent = 0.8f;
            else
                ListResultView.WidthMode = SizeMode.MatchParent;
        }
    }
}
