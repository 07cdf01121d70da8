using Android.Views;
using AndroidX.RecyclerView.Widget;
using Stingray.UI.Android.API.Factory;
using Stingray.UI.Core.API.Service;
using Stingray.UI.Widget;
using Xunit;

namespace Android.Tests
{
    public class ElementViewTests
    {
        [Fact]
        public void AContainersNativeViewGroupAddsChildrenToTheContainer()
        {
            FactorySetup.Setup(new SimpleContainer(new SimpleContainerOptions { AllowOverriding = true }));
            var page = new UIElementStackContainer();
            var logo = new TextElement { Text = "Logo" };

            var native = page.NativeElement;
            ((IUIElementContainer)native).AddChild(logo);
            ((ViewGroup)native).AddView(new View(null));

            Assert.Same(logo, Assert.Single(page.Children));
            Assert.Same(page, logo.Parent);
            Assert.Equal(1, ((ViewGroup)native).ChildCount);
            Assert.Same(native, page.NativeElement);
            Assert.IsAssignableFrom<RecyclerView>(new CollectionElement().NativeElement);
        }
    }
}
