// Stands in for the Android views of the maker's UI framework elements (the native element of each element on the
// Android host): the component view registered for the element's type when there is one, else a RecyclerView for a
// collection, a ViewGroup for a container and a View otherwise. A container's view group is also the container itself
// to the framework: what is added or set through it goes to the element, whose tree the screen is read from. Android
// views added to it with AddView are kept as its Android children (nothing draws them). A component view that takes
// touches gets its element's click as a touch in its middle, and the screen reader reads what a component view draws.
using System;
using System.Collections.Generic;
using Android.Content;
using Stingray.UI.Android.API.Component.Factory;
using Stingray.UI.Graphic;
using Stingray.UI.Menu;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using AndroidView = Android.Views.View;
using AndroidViewGroup = Android.Views.ViewGroup;

namespace Stingray.UI.Android.API
{
    /// <summary>Makes the native view of an element (UIElement.NativePeerFactory on the Android host).</summary>
    public static class ElementViews
    {
        public static object Create(UIElement element)
        {
            var context = global::Android.App.Application.Context;
            var component = ComponentImplementorFactory.Instance?.Create(element.GetType(), element);
            if (component is AndroidView view)
            {
                // A component view that handles its own touches (e.g. a tile routing a tap by where it lands): a click on
                // the element is a touch in the middle of its view.
                componentViews.Add(element, view);
                if (view.TakesTouches)
                    element.SetClickAction(() => Touch(element, view));
            }
            if (component != null)
                return component;
            if (element is ICollectionElement collection)
                return new ElementRecyclerView(context, collection);
            if (element is IUIElementContainer container)
                return new ElementViewGroup(context, container);
            return new ElementView(context, element);
        }

        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<IUIElement, AndroidView> componentViews =
            new System.Runtime.CompilerServices.ConditionalWeakTable<IUIElement, AndroidView>();

        /// <summary>The texts a component view draws at its element's size (what the user reads on it), or null.</summary>
        public static string DrawnText(IUIElement element)
        {
            if (!componentViews.TryGetValue(element, out var view))
                return null;
            MeasureAsElement(element, view);
            var canvas = new global::Android.Graphics.Canvas();
            view.Draw(canvas);
            return canvas.Texts.Count == 0 ? null : string.Join(" ", canvas.Texts);
        }

        /// <summary>A tap in the middle of the view: a press then a release at that point.</summary>
        private static void Touch(IUIElement element, AndroidView view)
        {
            MeasureAsElement(element, view);
            float x = view.MeasuredWidth / 2f, y = view.MeasuredHeight / 2f;
            view.DispatchTouchEvent(global::Android.Views.MotionEvent.Obtain(0, 0, global::Android.Views.MotionEventActions.Down, x, y, 0));
            view.DispatchTouchEvent(global::Android.Views.MotionEvent.Obtain(0, 0, global::Android.Views.MotionEventActions.Up, x, y, 0));
        }

        /// <summary>Measures the view at the element's size in dp (the screen's width when the element has none).</summary>
        private static void MeasureAsElement(IUIElement element, AndroidView view)
        {
            var metrics = global::Android.Content.Res.Resources.System.DisplayMetrics;
            int width = element.Width > 0 ? (int)(element.Width * metrics.Density) : metrics.WidthPixels;
            int height = element.Height > 0 ? (int)(element.Height * metrics.Density) : 0;
            view.Measure(AndroidView.MeasureSpec.MakeMeasureSpec(width, global::Android.Views.MeasureSpecMode.Exactly),
                AndroidView.MeasureSpec.MakeMeasureSpec(height, global::Android.Views.MeasureSpecMode.Exactly));
        }
    }

    /// <summary>The native view of a plain element.</summary>
    public class ElementView : AndroidView
    {
        public ElementView(Context context, IUIElement element) : base(context)
        {
            Element = element;
        }

        public IUIElement Element { get; }
    }

    /// <summary>The native view of a collection element.</summary>
    public class ElementRecyclerView : AndroidX.RecyclerView.Widget.RecyclerView
    {
        public ElementRecyclerView(Context context, ICollectionElement element) : base(context)
        {
            Element = element;
        }

        public ICollectionElement Element { get; }
    }

    /// <summary>The native view group of a container; as a framework container it is the element itself.</summary>
    public class ElementViewGroup : AndroidViewGroup, IUIElementContainer
    {
        public ElementViewGroup(Context context, IUIElementContainer element) : base(context)
        {
            Element = element;
        }

        public IUIElementContainer Element { get; }

        // Members whose names the Android view already uses: only through the framework's interfaces.
        Visibility IUIElement.Visibility { get => Element.Visibility; set => Element.Visibility = value; }
        Visibility IVisibilityProperty.Visibility { get => Element.Visibility; set => Element.Visibility = value; }
        bool IUIElement.Enabled { get => Element.Enabled; set => Element.Enabled = value; }
        bool IEnabled.Enabled { get => Element.Enabled; set => Element.Enabled = value; }
        int IUIElement.Width { get => Element.Width; set => Element.Width = value; }
        int ILayoutParams.Width { get => Element.Width; set => Element.Width = value; }
        int IUIElement.Height { get => Element.Height; set => Element.Height = value; }
        int ILayoutParams.Height { get => Element.Height; set => Element.Height = value; }
        int IUIElement.PaddingLeft { get => Element.PaddingLeft; set => Element.PaddingLeft = value; }
        int IPaddingProperty.PaddingLeft { get => Element.PaddingLeft; set => Element.PaddingLeft = value; }
        int IUIElement.PaddingTop { get => Element.PaddingTop; set => Element.PaddingTop = value; }
        int IPaddingProperty.PaddingTop { get => Element.PaddingTop; set => Element.PaddingTop = value; }
        int IUIElement.PaddingRight { get => Element.PaddingRight; set => Element.PaddingRight = value; }
        int IPaddingProperty.PaddingRight { get => Element.PaddingRight; set => Element.PaddingRight = value; }
        int IUIElement.PaddingBottom { get => Element.PaddingBottom; set => Element.PaddingBottom = value; }
        int IPaddingProperty.PaddingBottom { get => Element.PaddingBottom; set => Element.PaddingBottom = value; }
        void IUIElement.SetPadding(int left, int top, int right, int bottom) => Element.SetPadding(left, top, right, bottom);
        void IPaddingProperty.SetPadding(int left, int top, int right, int bottom) => Element.SetPadding(left, top, right, bottom);
        Color IUIElement.BackgroundColor { get => Element.BackgroundColor; set => Element.BackgroundColor = value; }
        Color IGraphicProperty.BackgroundColor { get => Element.BackgroundColor; set => Element.BackgroundColor = value; }
        IUIElementContainer IUIElement.Parent => Element.Parent;
        bool IUIElement.Click() => Element.Click();
        int IUIElementContainer.ChildCount => Element.ChildCount;

        public float Opacity { get => Element.Opacity; set => Element.Opacity = value; }
        public bool EnableClick { get => Element.EnableClick; set => Element.EnableClick = value; }
        public float X { get => Element.X; set => Element.X = value; }
        public float Y { get => Element.Y; set => Element.Y = value; }
        public SizeMode WidthMode { get => Element.WidthMode; set => Element.WidthMode = value; }
        public SizeMode HeightMode { get => Element.HeightMode; set => Element.HeightMode = value; }
        public float WidthPercent { get => Element.WidthPercent; set => Element.WidthPercent = value; }
        public float HeightPercent { get => Element.HeightPercent; set => Element.HeightPercent = value; }
        public int Padding { set => Element.Padding = value; }
        public int MarginLeft { get => Element.MarginLeft; set => Element.MarginLeft = value; }
        public int MarginTop { get => Element.MarginTop; set => Element.MarginTop = value; }
        public int MarginRight { get => Element.MarginRight; set => Element.MarginRight = value; }
        public int MarginBottom { get => Element.MarginBottom; set => Element.MarginBottom = value; }
        public Color BorderColor { get => Element.BorderColor; set => Element.BorderColor = value; }
        public int BorderWidth { get => Element.BorderWidth; set => Element.BorderWidth = value; }
        public float CornerRadius { get => Element.CornerRadius; set => Element.CornerRadius = value; }
        public LayoutGravity HorizontalLayoutGravity { get => Element.HorizontalLayoutGravity; set => Element.HorizontalLayoutGravity = value; }
        public LayoutGravity VerticalLayoutGravity { get => Element.VerticalLayoutGravity; set => Element.VerticalLayoutGravity = value; }
        public string AccessibilityLabel { get => Element.AccessibilityLabel; set => Element.AccessibilityLabel = value; }
        public ImportantForAccessibility AccessibilityType { get => Element.AccessibilityType; set => Element.AccessibilityType = value; }
        public string DebugName { get => Element.DebugName; set => Element.DebugName = value; }
        public Rectangle Frame => Element.Frame;
        public object NativeElement => this;
        public bool IsShown => Element.IsShown;
        public bool IsClickable => Element.IsClickable;
        public IReadOnlyList<IUIElement> Children => Element.Children;

        public event EventHandler<OnFrameChangeEventArgs> OnFrameDimensionsChange
        {
            add => Element.OnFrameDimensionsChange += value;
            remove => Element.OnFrameDimensionsChange -= value;
        }

        public void SetClickAction(Action action, bool async = false) => Element.SetClickAction(action, async);
        public IAnchor ToAnchor() => Element.ToAnchor();
        public Point ConvertPointToView(Point point, IUIElement view) => Element.ConvertPointToView(point, view);
        public void AddChild(IUIElement item) => Element.AddChild(item);
        public void AddChild(IUIElement item, int index) => Element.AddChild(item, index);
        public void RemoveChild(IUIElement child) => Element.RemoveChild(child);
        public void RemoveAllChild() => Element.RemoveAllChild();
        public IUIElement GetChild(int index) => Element.GetChild(index);
    }
}
