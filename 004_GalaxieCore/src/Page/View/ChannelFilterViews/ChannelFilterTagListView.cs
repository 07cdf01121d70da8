/*
 * Builds a channel-filter tag list: a transparent result list with grey separators, with the
 * loading container added inside the list, 80% wide on tablets and full width on phones.
 */
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Component;
using Galaxie.Core.Page.Controller;
using Galaxie.Core.Page.Controller.ChannelFilterController;
using Stingray.UI.Behavior.Style;
using Stingray.UI.Device;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.View.ChannelFilterViews
{
    public class ChannelFilterTagListView : RetryView, IChannelFilterTagListView
    {
        public IListResultContainer ListResultView { get; private set; }

        override protected ILoadingBehaviourStyle LoaderStyle { get; } = LoadingStyle.WhiteLoaderOnTransparentBackground;

        override protected void CreateViewContent()
        {
            var isTablet = DeviceUtils.IsTablet;
            // Starts with WidthMode MatchChildren; the device branch at the end then sets a
            // percentage width or MatchParent.
            ListResultView = new ListResultContainer
            {
                WidthMode = SizeMode.MatchChildren,
                HeightMode = SizeMode.MatchParent,
                HorizontalLayoutGravity = LayoutGravity.Center,
                BackgroundColor = Color.TRANSPARENT
            };

            ((IListStyle)ListResultView.ResultList).SeparatorColor = Colors.GrayDark4DAlpha50;
            ((IListStyle)ListResultView.ResultList).SetSeparatorInset(isTablet ? 20 : 12);

            ((UIElementContainer)View).AddChild(ListResultView);

            // Added inside the list container and not the view, so the loader stays within the
            // list's narrower width on tablets.
            LoadingContainer = LoadView.CreateLoadingContainer(LoaderStyle);
            ListResultView.AddChild(LoadingContainer);

            if (isTablet)
            {
                ListResultView.WidthPercent = 0.8f;
            }
            else
            {
                ListResultView.WidthMode = SizeMode.MatchParent;
            }
        }
    }
}
