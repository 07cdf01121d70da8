// Stands in for Android.Widget (FrameLayout, ImageView, TextView) and the AndroidX view libraries the app
// uses (ConstraintLayout, RecyclerView, AppCompat's ContextThemeWrapper, Core's ContextCompat) of the
// Android host. Widgets keep what is set on them; TextView measures its text with its paint.
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;

namespace Android.Widget
{
    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }

        public FrameLayout(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }

        public FrameLayout(Context context, Android.Util.IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }

        protected FrameLayout(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }

            public LayoutParams(int width, int height, GravityFlags gravity) : base(width, height)
            {
                Gravity = gravity;
            }

            public GravityFlags Gravity { get; set; } = GravityFlags.NoGravity;
        }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }

        public ImageView(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }

        public ImageView(Context context, Android.Util.IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }

        protected ImageView(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Drawable Drawable { get; private set; }

        public ScaleType ImageScaleType { get; private set; } = ScaleType.FitCenter;

        public void SetImageDrawable(Drawable drawable)
        {
            Drawable = drawable;
            Invalidate();
        }

        public void SetImageBitmap(Bitmap bitmap) => SetImageDrawable(bitmap == null ? null : new BitmapDrawable(Resources, bitmap));

        /// <summary>
        /// Only stores the scale type, with no new layout or redraw; Android's ImageView also
        /// requests both when the type changes.
        /// </summary>
        public void SetScaleType(ScaleType scaleType) => ImageScaleType = scaleType;

        /// <summary>
        /// Stretches the drawable over the whole view whatever the scale type; Android's ImageView
        /// places and scales it by its scale type.
        /// </summary>
        protected override void OnDraw(Canvas canvas)
        {
            if (Drawable != null)
            {
                Drawable.SetBounds(0, 0, Width, Height);
                Drawable.Draw(canvas);
            }
        }

        public sealed class ScaleType : Java.Lang.Object
        {
            private ScaleType(string name) { Name = name; }
            public string Name { get; }
            public static ScaleType Center { get; } = new ScaleType("CENTER");
            public static ScaleType CenterCrop { get; } = new ScaleType("CENTER_CROP");
            public static ScaleType CenterInside { get; } = new ScaleType("CENTER_INSIDE");
            public static ScaleType FitCenter { get; } = new ScaleType("FIT_CENTER");
            public static ScaleType FitXy { get; } = new ScaleType("FIT_XY");
            public override string ToString() => Name;
        }
    }

    /// <summary>A view showing text; wraps its width to the text unless told otherwise.</summary>
    public class TextView : View
    {
        private string text = "";

        public TextView(Context context) : base(context) { Paint.TextSize = 14 * Resources.DisplayMetrics.ScaledDensity; }

        /// <summary>
        /// The attributes are ignored here, unlike Android, which reads text, size and colour from
        /// them.
        /// </summary>
        public TextView(Context context, Android.Util.IAttributeSet attrs) : this(context) { }

        public TextView(Context context, Android.Util.IAttributeSet attrs, int defStyleAttr) : this(context) { }

        protected TextView(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public string Text
        {
            get => text;
            set
            {
                text = value ?? "";
                RequestLayout();
                Invalidate();
            }
        }

        public Android.Text.TextPaint Paint { get; } = new Android.Text.TextPaint();

        public float TextSize => Paint.TextSize;

        public void SetTextSize(Android.Util.ComplexUnitType unit, float size)
        {
            Paint.TextSize = Android.Util.TypedValue.ApplyDimension(unit, size, Resources.DisplayMetrics);
            RequestLayout();
        }

        public void SetTextColor(Color color) => Paint.Color = color;

        public void SetTypeface(Typeface typeface) => Paint.SetTypeface(typeface);

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            int textWidth = (int)Math.Ceiling(Paint.MeasureText(text)) + PaddingLeft + PaddingRight;
            int width = MeasureSpec.GetMode(widthMeasureSpec) switch
            {
                MeasureSpecMode.Exactly => MeasureSpec.GetSize(widthMeasureSpec),
                MeasureSpecMode.AtMost => Math.Min(textWidth, MeasureSpec.GetSize(widthMeasureSpec)),
                _ => textWidth,
            };
            var layout = new Android.Text.StaticLayout(text, Paint, Math.Max(1, width - PaddingLeft - PaddingRight), Android.Text.Layout.Alignment.AlignNormal, 1f, 0f, false);
            int textHeight = layout.Height + PaddingTop + PaddingBottom;
            int height = MeasureSpec.GetMode(heightMeasureSpec) switch
            {
                MeasureSpecMode.Exactly => MeasureSpec.GetSize(heightMeasureSpec),
                MeasureSpecMode.AtMost => Math.Min(textHeight, MeasureSpec.GetSize(heightMeasureSpec)),
                _ => textHeight,
            };
            SetMeasuredDimension(width, height);
        }

        /// <summary>
        /// Draws all the text as one line with its baseline at the top padding; Android draws the
        /// laid-out lines with the first baseline below the top padding.
        /// </summary>
        protected override void OnDraw(Canvas canvas) => canvas.DrawText(text, PaddingLeft, PaddingTop, Paint);
    }
}

namespace AndroidX.ConstraintLayout.Widget
{
    public class ConstraintLayout : ViewGroup
    {
        public ConstraintLayout(Context context) : base(context) { }

        public ConstraintLayout(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }

        protected ConstraintLayout(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace AndroidX.RecyclerView.Widget
{
    /// <summary>A scrolling list of views; keeps its scroll offset.</summary>
    public class RecyclerView : ViewGroup
    {
        private LayoutManager layoutManager;

        public RecyclerView(Context context) : base(context) { }

        protected RecyclerView(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int ScrollOffsetX { get; private set; }
        public int ScrollOffsetY { get; private set; }

        public LayoutManager GetLayoutManager() => layoutManager;

        public void SetLayoutManager(LayoutManager manager) => layoutManager = manager;

        public int ComputeHorizontalScrollOffset() => ScrollOffsetX;

        public int ComputeVerticalScrollOffset() => ScrollOffsetY;

        /// <summary>
        /// The offsets are bounded only below, at zero, and move even with no layout manager or
        /// content; Android's RecyclerView scrolls only through its layout manager and stops at the
        /// end of the content.
        /// </summary>
        public void ScrollBy(int x, int y)
        {
            ScrollOffsetX = Math.Max(0, ScrollOffsetX + x);
            ScrollOffsetY = Math.Max(0, ScrollOffsetY + y);
            Invalidate();
        }

        public abstract class LayoutManager : Java.Lang.Object
        {
        }
    }

    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public const int Horizontal = 0;
        public const int Vertical = 1;

        public LinearLayoutManager(Context context) : this(context, Vertical, false) { }

        /// <summary>
        /// reverseLayout is ignored here, unlike AndroidX, which lays the items out from the end
        /// when it is true.
        /// </summary>
        public LinearLayoutManager(Context context, int orientation, bool reverseLayout)
        {
            Orientation = orientation;
        }

        public int Orientation { get; set; }
    }
}

namespace AndroidX.AppCompat.View
{
    public class ContextThemeWrapper : Android.Views.ContextThemeWrapper
    {
        public ContextThemeWrapper(Context baseContext, int themeResId) : base(baseContext, themeResId) { }
    }
}

namespace AndroidX.Core.Content
{
    public static class ContextCompat
    {
        public static int GetColor(Context context, int id) => context.Resources.GetColor(id, null);

        public static Drawable GetDrawable(Context context, int id) => context.Resources.GetDrawable(id, null);

        public static void StartForegroundService(Context context, Intent intent) => context.StartForegroundService(intent);
    }
}
