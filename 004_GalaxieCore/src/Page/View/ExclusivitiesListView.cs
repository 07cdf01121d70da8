/*
 * Builds a full-size, transparent list result container for exclusive channels and exposes it as
 * ListResultView so a controller can fill it. ListResultView stays null until CreateViewContent
 * has run and added the container to View.
 */
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Component;
using Galaxie.Core.Page.Controller;
using Stingray.UI.Behavior.Style;
using Stingray.UI.Device;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.View
{
    /// <summary>
    /// List of exclusive channels in a result container; the controller fills the list and its
    /// empty message.
    /// </summary>
    public class ExclusivitiesListView : RetryView, IExclusivitiesListView
    {
        public IListResultContainer ListResultView { get; private set; }

        protected override ILoadingBehaviourStyle LoaderStyle => LoadingStyle.WhiteLoaderOnTransparentBackground;

        protected override void CreateViewContent()
        {
            ListResultView = new ListResultContainer
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.MatchParent,
                HorizontalLayoutGravity = LayoutGravity.Center,
                BackgroundColor = Color.TRANSPARENT
            };
            // Tablets get a larger first separator inset than phones (20 vs 12); the second
            // argument is 0 on both.
            ListResultView.ResultList.SetSeparatorInset(DeviceUtils.IsTablet ? 20 : 12, 0);
            ListResultView.ResultList.SeparatorColor = Colors.GrayLight7DAlpha50;
            View.AddChild(ListResultView);

            // On tablets WidthPercent is set to 0.8f, and the Center gravity set above places the
            // narrower list in the middle of the view.
            if (DeviceUtils.IsTablet)
                ListResultView.WidthPercent = 0.8f;
        }
    }
}
