/*
 * Creates one transparent collection element that fills the view and uses a linear layout, and
 * exposes it through CollectionElement. The element stays null until CreateViewContent runs.
 */
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Controller;
using Stingray.UI.Behavior.Style;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.View
{
    /// <summary>
    /// Home page: one vertical collection of sections; the controller gives it its delegate and
    /// reloads it.
    /// </summary>
    public class HomeView : RetryView, IHomeView
    {
        protected override ILoadingBehaviourStyle LoaderStyle => LoadingStyle.WhiteLoaderOnTransparentBackground;

        public ICollectionElement CollectionElement { get; private set; }

        protected override void CreateViewContent()
        {
            // No delegate is set here, so the collection has no content until one is assigned to
            // it from outside.
            CollectionElement = new CollectionElement
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.MatchParent,
                CollectionType = CollectionType.LINEAR_LAYOUT,
                BackgroundColor = Color.TRANSPARENT
            };
            View.AddChild(CollectionElement);
        }
    }
}
