using Android.Graphics;
using Android.Text;
using Android.Views;
using Stingray.UI.Android.API.Component.Factory;
using Stingray.UI.Android.API.Factory;
using Stingray.UI.Core.API.Service;
using Stingray.UI.Widget;
using Xunit;

namespace Android.Tests
{
    public class ComponentViewTests
    {
        private sealed class TileElement : UIElement { }

        /// <summary>A component view like the app's tiles: it routes a touch by where it lands and draws its name.</summary>
        private sealed class TileView : View
        {
            public TileView() : base(null)
            {
                Touch += (s, e) => { if (e.Event.Action == MotionEventActions.Up) TappedAt = e.Event.GetY(); };
            }

            public float TappedAt { get; private set; } = -1;

            public override void Draw(Canvas canvas) => new StaticLayout("Jazz Lounge", new TextPaint(), MeasuredWidth, Android.Text.Layout.Alignment.AlignNormal, 1f, 0f, false).Draw(canvas);
        }

        [Fact]
        public void AComponentViewIsTappedThroughItsElementAndReadByWhatItDraws()
        {
            var container = new SimpleContainer(new SimpleContainerOptions { AllowOverriding = true });
            FactorySetup.Setup(container);
            ComponentImplementorFactory.Instance ??= new ComponentImplementorFactoryImp(container);
            ComponentImplementorFactory.Instance.AddComponent(typeof(TileElement), info => new TileView());
            var tile = new TileElement { Width = 100, Height = 140 };

            var view = (TileView)tile.NativeElement;

            Assert.True(tile.Click());
            Assert.Equal(view.MeasuredHeight / 2f, view.TappedAt);
            Assert.Equal("Jazz Lounge", ScreenReader.Label(tile));
            Assert.Null(ScreenReader.Label(new UIElement()));
        }
    }
}
