/*
 * Builds a transparent results list centred in the page, with the loading container placed inside
 * it. Theme is read once here for the separator colour, so it has to be set before
 * CreateViewContent runs. LoaderStyle reads Theme each time it is accessed.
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
    public class BrowseRadioView : LoadView, IBrowseRadioView
    {
        /// <summary>
        /// A Light theme gives a white loader on an opaque black background; any other theme gives
        /// a gray loader on white.
        /// </summary>
        protected override ILoadingBehaviourStyle LoaderStyle => Theme == CellTheme.Light ? LoadingStyle.WhiteLoaderOnBlackOpaqueBackground : LoadingStyle.GrayLoaderOnWhiteBackground;
        public IListResultContainer ListResultView { get; private set; }

        public CellTheme Theme { get; set; }

        protected override void CreateViewContent()
        {
            var isTablet = DeviceUtils.IsTablet;
            ListResultView = new ListResultContainer
            {
                WidthMode = SizeMode.ContentMatchParentMax,
                HeightMode = SizeMode.MatchParent,
                HorizontalLayoutGravity = LayoutGravity.Center,
                BackgroundColor = Color.TRANSPARENT
            };
            ListResultView.ResultList.SeparatorColor = Theme == CellTheme.Light ? Colors.GrayDark4DAlpha50 : Colors.GrayLight7DAlpha50;
            // The first inset value is 20 on tablets and 12 on phones; the second is 0 on both.
            ListResultView.ResultList.SetSeparatorInset(isTablet ? 20 : 12, 0);
            View.AddChild(ListResultView);

            LoadingContainer = CreateLoadingContainer(LoaderStyle);
            // The loader is a child of the list rather than of View, so it is placed within the
            // results area.
            ListResultView.AddChild(LoadingContainer);

            // Tablets get a list at 80% of the width, while phones replace ContentMatchParentMax
            // with MatchParent to fill the width.
            if (isTablet)
                ListResultView.WidthPercent = 0.8f;
            else
                ListResultView.WidthMode = SizeMode.MatchParent;
        }
    }
}
