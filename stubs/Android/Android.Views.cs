// Stands in for Android.Views, Android.Views.Animations and Android.Util of the Android host: the view tree
// (views keep their size, padding, visibility, layout parameters, children and listeners), windows, touch
// events, measure/layout/draw passes run on the UI thread, and time-based animations. Nothing is rendered:
// drawing goes to a Canvas that records what was drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.OS;

namespace Android.Util
{
    public enum ComplexUnitType
    {
        Px = 0,
        Dip = 1,
        Sp = 2,
        Pt = 3,
        In = 4,
        Mm = 5,
    }

    /// <summary>Screen size and density of the device; the host sets them.</summary>
    public class DisplayMetrics : Java.Lang.Object
    {
        /// <summary>
        /// A new DisplayMetrics here starts at these fixed values, unlike Android, where a freshly
        /// constructed one holds zeros until it is filled from a display or resources.
        /// </summary>
        public int WidthPixels { get; set; } = 1080;
        public int HeightPixels { get; set; } = 2214;
        public float Density { get; set; } = 2.625f;
        public float ScaledDensity { get; set; } = 2.625f;
        public int DensityDpi { get; set; } = 420;
        public float Xdpi { get; set; } = 420;
        public float Ydpi { get; set; } = 420;

        public void SetTo(DisplayMetrics other)
        {
            WidthPixels = other.WidthPixels;
            HeightPixels = other.HeightPixels;
            Density = other.Density;
            ScaledDensity = other.ScaledDensity;
            DensityDpi = other.DensityDpi;
            Xdpi = other.Xdpi;
            Ydpi = other.Ydpi;
        }
    }

    public static class TypedValue
    {
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics)
        {
            switch (unit)
            {
                case ComplexUnitType.Px: return value;
                case ComplexUnitType.Dip: return value * metrics.Density;
                case ComplexUnitType.Sp: return value * metrics.ScaledDensity;
                case ComplexUnitType.Pt: return value * metrics.Xdpi / 72f;
                case ComplexUnitType.In: return value * metrics.Xdpi;
                case ComplexUnitType.Mm: return value * metrics.Xdpi / 25.4f;
                default: return 0;
            }
        }
    }

    /// <summary>Attributes from a layout file; the stand-in inflates no layout files, so none carry values.</summary>
    public interface IAttributeSet
    {
        int AttributeCount { get; }
    }

}

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }

    public enum MeasureSpecMode
    {
        Unspecified = 0,
        Exactly = 1 << 30,
        AtMost = 2 << 30,
    }

    public enum LayerType
    {
        None = 0,
        Software = 1,
        Hardware = 2,
    }

    public enum ImportantForAccessibility
    {
        Auto = 0,
        Yes = 1,
        No = 2,
        NoHideDescendants = 4,
    }

    [Flags]
    public enum GravityFlags
    {
        NoGravity = 0,
        Left = 3,
        Top = 48,
        Right = 5,
        Bottom = 80,
        CenterHorizontal = 1,
        CenterVertical = 16,
        Center = 17,
        Start = 8388611,
        End = 8388613,
    }

    [Flags]
    public enum WindowManagerFlags
    {
        None = 0,
        NotFocusable = 0x00000008,
        NotTouchable = 0x00000010,
        KeepScreenOn = 0x00000080,
        Fullscreen = 0x00000400,
        Secure = 0x00002000,
    }

    [Flags]
    public enum SoftInput
    {
        StateUnspecified = 0,
        AdjustResize = 0x10,
        AdjustPan = 0x20,
        AdjustNothing = 0x30,
    }

    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2,
        Cancel = 3,
    }

    public enum Keycode
    {
        Unknown = 0,
        Back = 4,
        MediaPlayPause = 85,
        MediaStop = 86,
        MediaNext = 87,
        MediaPrevious = 88,
        MediaPlay = 126,
        MediaPause = 127,
        Headsethook = 79,
    }

    public enum KeyEventActions
    {
        Down = 0,
        Up = 1,
    }

    /// <summary>A key press, as carried by media-button intents.</summary>
    public class KeyEvent : Java.Lang.Object
    {
        /// <summary>The intent extra that carries the key event of a media button.</summary>
        public const string ExtraKeyEvent = "android.intent.extra.KEY_EVENT";

        public KeyEvent(KeyEventActions action, Keycode code)
        {
            Action = action;
            KeyCode = code;
        }

        public KeyEventActions Action { get; }
        public Keycode KeyCode { get; }
    }

    /// <summary>A touch: an action at a point, in the coordinates of the view it is given to.</summary>
    public class MotionEvent : Java.Lang.Object
    {
        private float x;
        private float y;

        private MotionEvent(MotionEventActions action, float x, float y)
        {
            Action = action;
            this.x = x;
            this.y = y;
        }

        public MotionEventActions Action { get; private set; }

        public float RawX { get; private set; }
        public float RawY { get; private set; }

        /// <summary>
        /// The down time, event time and meta state are ignored and not kept, unlike Android's
        /// MotionEvent.obtain, which stores them on the event.
        /// </summary>
        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState)
        {
            return new MotionEvent(action, x, y) { RawX = x, RawY = y };
        }

        public float GetX() => x;
        public float GetY() => y;

        public void OffsetLocation(float deltaX, float deltaY)
        {
            x += deltaX;
            y += deltaY;
        }

        internal MotionEvent CopyAt(float newX, float newY) => new MotionEvent(Action, newX, newY) { RawX = RawX, RawY = RawY };

        public void Recycle() { }
    }

    public interface IViewParent
    {
        IViewParent Parent { get; }
        void RequestLayout();
    }

    /// <summary>A context with a theme (the theme is only remembered).</summary>
    public class ContextThemeWrapper : ContextWrapper
    {
        public ContextThemeWrapper() { }

        public ContextThemeWrapper(Context baseContext, int themeResId) : base(baseContext)
        {
            ThemeResId = themeResId;
        }

        protected ContextThemeWrapper(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int ThemeResId { get; }
    }

    /// <summary>
    /// A rectangle of the screen that draws itself and takes touches. Measure, layout and draw passes are
    /// run by the window it is attached to, on the UI thread.
    /// </summary>
    public class View : Java.Lang.Object
    {
        private ViewStates visibility = ViewStates.Visible;
        private ViewGroup.LayoutParams layoutParameters;
        private Animations.Animation animation;
        private bool clickable;

        public View(Context context)
        {
            Context = context;
        }

        public View(Context context, Android.Util.IAttributeSet attrs) : this(context) { }

        public View(Context context, Android.Util.IAttributeSet attrs, int defStyleAttr) : this(context) { }

        protected View(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Context Context { get; }

        public Android.Content.Res.Resources Resources => Context?.Resources ?? Android.Content.Res.Resources.System;

        public IViewParent Parent { get; internal set; }

        public Window AttachedWindow { get; internal set; }

        public bool IsAttachedToWindow => AttachedWindow != null;

        public int Id { get; set; } = -1;

        public object Tag { get; set; }

        public ViewStates Visibility
        {
            get => visibility;
            set
            {
                if (visibility == value)
                    return;
                bool layoutChanged = visibility == ViewStates.Gone || value == ViewStates.Gone;
                visibility = value;
                if (layoutChanged)
                    RequestLayout();
                Invalidate();
            }
        }

        public ViewGroup.LayoutParams LayoutParameters
        {
            get => layoutParameters;
            set
            {
                layoutParameters = value;
                RequestLayout();
            }
        }

        public string ContentDescription { get; set; }

        public bool Enabled { get; set; } = true;

        public virtual bool Clickable
        {
            get => clickable;
            set => clickable = value;
        }

        public bool Focusable { get; set; }

        public ImportantForAccessibility ImportantForAccessibility { get; set; }

        public float Alpha { get; set; } = 1f;
        public float ScaleX { get; set; } = 1f;
        public float ScaleY { get; set; } = 1f;
        public float PivotX { get; set; }
        public float PivotY { get; set; }
        public float TranslationX { get; set; }
        public float TranslationY { get; set; }

        public int Left { get; private set; }
        public int Top { get; private set; }
        public int Right { get; private set; }
        public int Bottom { get; private set; }
        public int Width => Right - Left;
        public int Height => Bottom - Top;

        public int MeasuredWidth { get; private set; }
        public int MeasuredHeight { get; private set; }

        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }

        public int BackgroundColor { get; private set; }
        public Android.Graphics.Drawables.Drawable Background { get; set; }
        public LayerType LayerType { get; private set; }

        public bool IsLayoutRequested { get; private set; } = true;

        public Animations.Animation Animation => animation;

        public event EventHandler Click;

        public event EventHandler<TouchEventArgs> Touch;

        public void SetPadding(int left, int top, int right, int bottom)
        {
            PaddingLeft = left;
            PaddingTop = top;
            PaddingRight = right;
            PaddingBottom = bottom;
            RequestLayout();
        }

        public void SetBackgroundColor(Color color) => BackgroundColor = color.ToArgb();

        public void SetLayerType(LayerType layerType, Paint paint) => LayerType = layerType;

        /// <summary>
        /// Each call adds one more handler and leaves Clickable as it was, unlike Android, where
        /// setting a click listener replaces the previous one and makes the view clickable.
        /// </summary>
        public void SetOnClickListener(Action onClick) => Click += (s, e) => onClick();

        /// <summary>Asks for a new draw pass of the window this view is in.</summary>
        public void Invalidate() => AttachedWindow?.ScheduleTraversal();

        public void PostInvalidate() => Invalidate();

        /// <summary>Asks for a new measure and layout pass.</summary>
        public virtual void RequestLayout()
        {
            IsLayoutRequested = true;
            AttachedWindow?.ScheduleTraversal();
        }

        public bool Post(Action action) => new Handler(Looper.MainLooper).Post(action);

        public bool PostDelayed(Action action, long delayMillis) => new Handler(Looper.MainLooper).PostDelayed(action, delayMillis);

        public void Measure(int widthMeasureSpec, int heightMeasureSpec) => OnMeasure(widthMeasureSpec, heightMeasureSpec);

        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            SetMeasuredDimension(GetDefaultSize(0, widthMeasureSpec), GetDefaultSize(0, heightMeasureSpec));
        }

        protected void SetMeasuredDimension(int measuredWidth, int measuredHeight)
        {
            MeasuredWidth = measuredWidth;
            MeasuredHeight = measuredHeight;
        }

        public static int GetDefaultSize(int size, int measureSpec)
        {
            var mode = MeasureSpec.GetMode(measureSpec);
            return mode == MeasureSpecMode.Unspecified ? size : MeasureSpec.GetSize(measureSpec);
        }

        public void Layout(int l, int t, int r, int b)
        {
            bool changed = l != Left || t != Top || r != Right || b != Bottom;
            Left = l;
            Top = t;
            Right = r;
            Bottom = b;
            IsLayoutRequested = false;
            OnLayout(changed, l, t, r, b);
        }

        protected virtual void OnLayout(bool changed, int left, int top, int right, int bottom) { }

        /// <summary>Draws the view (background, content, children) on the canvas.</summary>
        public virtual void Draw(Canvas canvas)
        {
            // Neither Background nor BackgroundColor is painted, unlike Android's draw, which
            // draws the background before onDraw; alpha, scale, pivot and translation are also
            // never applied to the canvas.
            OnDraw(canvas);
            DispatchDraw(canvas);
        }

        protected virtual void OnDraw(Canvas canvas) { }

        protected virtual void DispatchDraw(Canvas canvas) { }

        protected virtual void OnAttachedToWindow() { }

        protected virtual void OnDetachedFromWindow() { }

        protected virtual void OnFinishInflate() { }

        internal virtual void DispatchAttachedToWindow(Window window)
        {
            AttachedWindow = window;
            OnAttachedToWindow();
        }

        internal virtual void DispatchDetachedFromWindow()
        {
            ClearAnimation();
            OnDetachedFromWindow();
            AttachedWindow = null;
        }

        /// <summary>Gives a touch to the view: its Touch handlers first, then OnTouchEvent (which clicks on release).</summary>
        public virtual bool DispatchTouchEvent(MotionEvent e)
        {
            // A disabled view gives up the touch at once, unlike Android, where a disabled but
            // clickable view still consumes the touch without clicking and the view itself does
            // not check its visibility.
            if (!Enabled || Visibility != ViewStates.Visible)
                return false;
            var handler = Touch;
            if (handler != null)
            {
                var args = new TouchEventArgs(true, e);
                handler(this, args);
                if (args.Handled)
                    return true;
            }
            return OnTouchEvent(e);
        }

        /// <summary>Whether the view listens to touches or clicks.</summary>
        internal bool TakesTouches => Clickable || Touch != null || Click != null;

        public virtual bool OnTouchEvent(MotionEvent e)
        {
            bool clicks = Clickable || Click != null;
            // Any Up fires the click, even with no Down on this view, unlike Android, which clicks
            // only after a press that began in the view and was not cancelled or moved out.
            if (clicks && e.Action == MotionEventActions.Up)
                PerformClick();
            return clicks;
        }

        public bool PerformClick()
        {
            var handler = Click;
            if (handler == null)
                return false;
            handler(this, EventArgs.Empty);
            return true;
        }

        /// <summary>Starts the animation now; it runs frame by frame on the UI thread.</summary>
        public void StartAnimation(Animations.Animation newAnimation)
        {
            ClearAnimation();
            animation = newAnimation;
            newAnimation.Run(this);
        }

        public void ClearAnimation()
        {
            animation?.Cancel();
            animation = null;
        }

        public ViewPropertyAnimator Animate() => new ViewPropertyAnimator(this);

        public override string ToString() => GetType().Name + (Id != -1 ? "#" + Id : "");

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e)
            {
                Handled = handled;
                Event = e;
            }

            public bool Handled { get; set; }
            public MotionEvent Event { get; }
        }

        public static class MeasureSpec
        {
            private const int ModeMask = 3 << 30;

            public static int MakeMeasureSpec(int size, MeasureSpecMode mode) => (size & ~ModeMask) | ((int)mode & ModeMask);

            public static int GetSize(int measureSpec) => measureSpec & ~ModeMask;

            public static MeasureSpecMode GetMode(int measureSpec) => (MeasureSpecMode)(measureSpec & ModeMask);
        }
    }

    /// <summary>A view that holds children; lays them out over its own area (as a frame layout).</summary>
    public class ViewGroup : View, IViewParent
    {
        private readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context) { }

        public ViewGroup(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }

        public ViewGroup(Context context, Android.Util.IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }

        protected ViewGroup(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int ChildCount => children.Count;

        public bool ClipChildren { get; private set; } = true;

        public View GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;

        public int IndexOfChild(View child) => children.IndexOf(child);

        public void SetClipChildren(bool clipChildren) => ClipChildren = clipChildren;

        public void AddView(View child) => AddView(child, -1, child.LayoutParameters ?? GenerateDefaultLayoutParams());

        public void AddView(View child, int index) => AddView(child, index, child.LayoutParameters ?? GenerateDefaultLayoutParams());

        public void AddView(View child, LayoutParams layoutParams) => AddView(child, -1, layoutParams);

        public virtual void AddView(View child, int index, LayoutParams layoutParams)
        {
            if (child.Parent != null)
                throw new Java.Lang.IllegalStateException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            child.LayoutParameters = layoutParams;
            if (index < 0 || index > children.Count)
                children.Add(child);
            else
                children.Insert(index, child);
            child.Parent = this;
            if (AttachedWindow != null)
                child.DispatchAttachedToWindow(AttachedWindow);
            RequestLayout();
            Invalidate();
        }

        public virtual void RemoveView(View child)
        {
            if (!children.Remove(child))
                return;
            if (child.AttachedWindow != null)
                child.DispatchDetachedFromWindow();
            child.Parent = null;
            RequestLayout();
            Invalidate();
        }

        public void RemoveAllViews()
        {
            foreach (var child in children.ToList())
                RemoveView(child);
        }

        protected virtual LayoutParams GenerateDefaultLayoutParams() => new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            int width = MeasureSpec.GetSize(widthMeasureSpec);
            int height = MeasureSpec.GetSize(heightMeasureSpec);
            int maxChildWidth = 0;
            int maxChildHeight = 0;
            foreach (var child in children.Where(c => c.Visibility != ViewStates.Gone))
            {
                child.Measure(ChildSpec(widthMeasureSpec, PaddingLeft + PaddingRight, child.LayoutParameters?.Width ?? LayoutParams.WrapContent),
                    ChildSpec(heightMeasureSpec, PaddingTop + PaddingBottom, child.LayoutParameters?.Height ?? LayoutParams.WrapContent));
                maxChildWidth = Math.Max(maxChildWidth, child.MeasuredWidth + PaddingLeft + PaddingRight);
                maxChildHeight = Math.Max(maxChildHeight, child.MeasuredHeight + PaddingTop + PaddingBottom);
            }
            SetMeasuredDimension(Resolve(maxChildWidth, widthMeasureSpec), Resolve(maxChildHeight, heightMeasureSpec));
        }

        protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
            // Every child sits at the top-left, offset by padding and its left and top margins;
            // gravity and right and bottom margins play no part, and margins are not taken off the
            // child's measure spec, unlike Android's FrameLayout.
            foreach (var child in children.Where(c => c.Visibility != ViewStates.Gone))
            {
                int x = PaddingLeft;
                int y = PaddingTop;
                if (child.LayoutParameters is MarginLayoutParams margins)
                {
                    x += margins.LeftMargin;
                    y += margins.TopMargin;
                }
                child.Layout(x, y, x + child.MeasuredWidth, y + child.MeasuredHeight);
            }
        }

        protected override void DispatchDraw(Canvas canvas)
        {
            foreach (var child in children.Where(c => c.Visibility == ViewStates.Visible).ToList())
            {
                canvas.Save();
                canvas.Translate(child.Left, child.Top);
                child.Draw(canvas);
                canvas.Restore();
            }
        }

        /// <summary>Gives the touch to the topmost visible child under it, then to this view.</summary>
        public override bool DispatchTouchEvent(MotionEvent e)
        {
            if (!Enabled || Visibility != ViewStates.Visible)
                return false;
            // Every event, Move and Up included, is hit-tested anew and there is no
            // onInterceptTouchEvent step, unlike Android, where the child that took the Down keeps
            // getting the rest of the gesture even outside its bounds.
            for (int i = children.Count - 1; i >= 0; i--)
            {
                var child = children[i];
                if (child.Visibility != ViewStates.Visible)
                    continue;
                float x = e.GetX();
                float y = e.GetY();
                if (x >= child.Left && x < child.Right && y >= child.Top && y < child.Bottom
                    && child.DispatchTouchEvent(e.CopyAt(x - child.Left, y - child.Top)))
                    return true;
            }
            return base.DispatchTouchEvent(e);
        }

        internal override void DispatchAttachedToWindow(Window window)
        {
            base.DispatchAttachedToWindow(window);
            foreach (var child in children.ToList())
                child.DispatchAttachedToWindow(window);
        }

        internal override void DispatchDetachedFromWindow()
        {
            foreach (var child in children.ToList())
                child.DispatchDetachedFromWindow();
            base.DispatchDetachedFromWindow();
        }

        private static int ChildSpec(int parentSpec, int padding, int childDimension)
        {
            int size = Math.Max(0, MeasureSpec.GetSize(parentSpec) - padding);
            var mode = MeasureSpec.GetMode(parentSpec);
            if (childDimension >= 0)
                return MeasureSpec.MakeMeasureSpec(childDimension, MeasureSpecMode.Exactly);
            if (childDimension == LayoutParams.MatchParent)
                return MeasureSpec.MakeMeasureSpec(size, mode == MeasureSpecMode.Unspecified ? MeasureSpecMode.Unspecified : MeasureSpecMode.Exactly);
            return MeasureSpec.MakeMeasureSpec(size, mode == MeasureSpecMode.Unspecified ? MeasureSpecMode.Unspecified : MeasureSpecMode.AtMost);
        }

        private static int Resolve(int size, int measureSpec)
        {
            switch (MeasureSpec.GetMode(measureSpec))
            {
                case MeasureSpecMode.Exactly: return MeasureSpec.GetSize(measureSpec);
                case MeasureSpecMode.AtMost: return Math.Min(size, MeasureSpec.GetSize(measureSpec));
                default: return size;
            }
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int FillParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public LayoutParams(LayoutParams source) : this(source.Width, source.Height) { }

            public int Width { get; set; }
            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }

            public MarginLayoutParams(LayoutParams source) : base(source) { }

            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }

            public void SetMargins(int left, int top, int right, int bottom)
            {
                LeftMargin = left;
                TopMargin = top;
                RightMargin = right;
                BottomMargin = bottom;
            }
        }
    }

    /// <summary>Animates view properties over time (alpha, scale, translation) on the UI thread.</summary>
    public class ViewPropertyAnimator : Java.Lang.Object
    {
        private readonly View view;
        private readonly Dictionary<string, (Func<float> get, Action<float> set, float to)> targets = new Dictionary<string, (Func<float>, Action<float>, float)>();
        private long duration = 300;
        private long startDelay;
        private ITimeInterpolator interpolator;

        internal ViewPropertyAnimator(View view)
        {
            this.view = view;
        }

        public ViewPropertyAnimator Alpha(float value) => Target("alpha", () => view.Alpha, v => view.Alpha = v, value);
        public ViewPropertyAnimator ScaleX(float value) => Target("scaleX", () => view.ScaleX, v => view.ScaleX = v, value);
        public ViewPropertyAnimator ScaleY(float value) => Target("scaleY", () => view.ScaleY, v => view.ScaleY = v, value);
        public ViewPropertyAnimator TranslationX(float value) => Target("translationX", () => view.TranslationX, v => view.TranslationX = v, value);
        public ViewPropertyAnimator TranslationY(float value) => Target("translationY", () => view.TranslationY, v => view.TranslationY = v, value);

        public ViewPropertyAnimator SetDuration(long value)
        {
            duration = value;
            return this;
        }

        public ViewPropertyAnimator SetStartDelay(long value)
        {
            startDelay = value;
            return this;
        }

        public ViewPropertyAnimator SetInterpolator(ITimeInterpolator value)
        {
            interpolator = value;
            return this;
        }

        /// <summary>
        /// Nothing moves until Start is called, and each Animate call makes a separate animator,
        /// unlike Android, where one animator per view starts on the next frame by itself and later
        /// calls cancel the running properties.
        /// </summary>
        public void Start()
        {
            var from = targets.ToDictionary(t => t.Key, t => t.Value.get());
            var clock = System.Diagnostics.Stopwatch.StartNew();
            var handler = new Handler(Looper.MainLooper);
            void Frame()
            {
                float t = duration <= 0 ? 1f : Math.Min(1f, Math.Max(0f, (clock.ElapsedMilliseconds - startDelay) / (float)duration));
                // With no interpolator set, progress is linear, unlike Android's
                // ViewPropertyAnimator, whose default interpolator is
                // AccelerateDecelerateInterpolator.
                float k = interpolator?.GetInterpolation(t) ?? t;
                foreach (var target in targets)
                    target.Value.set(from[target.Key] + (target.Value.to - from[target.Key]) * k);
                view.Invalidate();
                if (t < 1f)
                    handler.PostDelayed(Frame, Animations.Animation.FrameMillis);
            }
            handler.Post(Frame);
        }

        private ViewPropertyAnimator Target(string name, Func<float> get, Action<float> set, float to)
        {
            targets[name] = (get, set, to);
            return this;
        }
    }

    public interface ITimeInterpolator
    {
        float GetInterpolation(float input);
    }

    public class WindowManagerLayoutParams : ViewGroup.LayoutParams
    {
        public WindowManagerLayoutParams() : base(MatchParent, MatchParent) { }

        public WindowManagerFlags Flags { get; set; }

        public SoftInput SoftInputMode { get; set; }
    }

    /// <summary>The screen an activity shows: its content view, flags, and the measure/layout/draw passes.</summary>
    public class Window : Java.Lang.Object
    {
        private readonly Android.App.Activity activity;
        private bool traversalScheduled;

        internal Window(Android.App.Activity activity)
        {
            this.activity = activity;
            DecorView = new Android.Widget.FrameLayout(activity);
        }

        public WindowManagerLayoutParams Attributes { get; } = new WindowManagerLayoutParams();

        /// <summary>The root of the window; the content view is its only child.</summary>
        public ViewGroup DecorView { get; }

        /// <summary>The canvas of the last draw pass.</summary>
        public Canvas LastFrame { get; private set; }

        public int FramesDrawn { get; private set; }

        public void AddFlags(WindowManagerFlags flags) => Attributes.Flags |= flags;

        public void ClearFlags(WindowManagerFlags flags) => Attributes.Flags &= ~flags;

        public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask) => Attributes.Flags = (Attributes.Flags & ~mask) | (flags & mask);

        public void SetSoftInputMode(SoftInput mode) => Attributes.SoftInputMode = mode;

        internal void SetContentView(View view)
        {
            DecorView.RemoveAllViews();
            if (DecorView.AttachedWindow == null)
                DecorView.DispatchAttachedToWindow(this);
            DecorView.AddView(view, new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));
            ScheduleTraversal();
        }

        /// <summary>Gives a touch to the view tree.</summary>
        public bool SuperDispatchTouchEvent(MotionEvent e) => DecorView.DispatchTouchEvent(e);

        /// <summary>The host's touch: goes through the activity first, as on a device.</summary>
        public bool InjectTouch(MotionEvent e) => activity.DispatchTouchEvent(e);

        internal void ScheduleTraversal()
        {
            if (traversalScheduled)
                return;
            traversalScheduled = true;
            new Handler(Looper.MainLooper).Post(PerformTraversal);
        }

        /// <summary>Measures, lays out and draws the whole tree at the size of the screen.</summary>
        public void PerformTraversal()
        {
            traversalScheduled = false;
            var metrics = activity.Resources.DisplayMetrics;
            DecorView.Measure(View.MeasureSpec.MakeMeasureSpec(metrics.WidthPixels, MeasureSpecMode.Exactly), View.MeasureSpec.MakeMeasureSpec(metrics.HeightPixels, MeasureSpecMode.Exactly));
            DecorView.Layout(0, 0, DecorView.MeasuredWidth, DecorView.MeasuredHeight);
            var canvas = new Canvas(metrics.WidthPixels, metrics.HeightPixels);
            DecorView.Draw(canvas);
            LastFrame = canvas;
            FramesDrawn++;
        }
    }

    public interface IWindowManager
    {
        Display DefaultDisplay { get; }
    }

    public class WindowManager : Java.Lang.Object, IWindowManager
    {
        public WindowManager(Android.Util.DisplayMetrics metrics)
        {
            DefaultDisplay = new Display(metrics);
        }

        public Display DefaultDisplay { get; }
    }

    public class Display : Java.Lang.Object
    {
        private readonly Android.Util.DisplayMetrics metrics;

        internal Display(Android.Util.DisplayMetrics metrics)
        {
            this.metrics = metrics;
        }

        public void GetRealMetrics(Android.Util.DisplayMetrics outMetrics) => outMetrics.SetTo(metrics);

        /// <summary>
        /// Gives the same numbers as GetRealMetrics, unlike Android, where getMetrics can report a
        /// smaller area with system decoration removed.
        /// </summary>
        public void GetMetrics(Android.Util.DisplayMetrics outMetrics) => outMetrics.SetTo(metrics);
    }

    /// <summary>Builds views from layout resources; the app ships none here, so every id is unknown.</summary>
    public class LayoutInflater : Java.Lang.Object
    {
        private readonly Context context;

        internal LayoutInflater(Context context)
        {
            this.context = context;
        }

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            throw new Android.Content.Res.Resources.NotFoundException("Resource ID #0x" + resource.ToString("x") + " is not a layout of this app");
        }
    }
}

namespace Android.Views.Animations
{
    public interface IInterpolator : ITimeInterpolator
    {
    }

    public class LinearInterpolator : Java.Lang.Object, IInterpolator
    {
        public float GetInterpolation(float input) => input;
    }

    public class DecelerateInterpolator : Java.Lang.Object, IInterpolator
    {
        private readonly float factor;

        public DecelerateInterpolator(float factor = 1f)
        {
            this.factor = factor;
        }

        public float GetInterpolation(float input) => factor == 1f ? 1f - (1f - input) * (1f - input) : (float)(1.0 - Math.Pow(1.0 - input, 2 * factor));
    }

    public class AccelerateDecelerateInterpolator : Java.Lang.Object, IInterpolator
    {
        public float GetInterpolation(float input) => (float)(Math.Cos((input + 1) * Math.PI) / 2.0) + 0.5f;
    }

    public class Transformation : Java.Lang.Object
    {
        public float Alpha { get; set; } = 1f;
    }

    /// <summary>A time-based animation; each frame calls ApplyTransformation with the interpolated time.</summary>
    public class Animation : Java.Lang.Object
    {
        internal const int FrameMillis = 16;

        private Handler handler;
        private bool cancelled;

        public long Duration { get; set; }
        public long StartOffset { get; set; }
        public bool FillAfter { get; set; }
        public IInterpolator Interpolator { get; set; }
        public bool HasStarted { get; private set; }
        public bool HasEnded { get; private set; }

        public event EventHandler<AnimationStartEventArgs> AnimationStart;
        public event EventHandler<AnimationEndEventArgs> AnimationEnd;

        public virtual bool WillChangeBounds() => false;

        protected virtual void ApplyTransformation(float interpolatedTime, Transformation t) { }

        internal void Run(View view)
        {
            cancelled = false;
            handler = new Handler(Looper.MainLooper);
            var clock = System.Diagnostics.Stopwatch.StartNew();
            var transformation = new Transformation();
            void Frame()
            {
                if (cancelled)
                    return;
                long elapsed = clock.ElapsedMilliseconds - StartOffset;
                if (elapsed < 0)
                {
                    handler.PostDelayed(Frame, FrameMillis);
                    return;
                }
                if (!HasStarted)
                {
                    HasStarted = true;
                    AnimationStart?.Invoke(this, new AnimationStartEventArgs(this));
                }
                float t = Duration <= 0 ? 1f : Math.Min(1f, elapsed / (float)Duration);
                // With no Interpolator, time stays linear, unlike Android, which falls back to
                // AccelerateDecelerateInterpolator; the Transformation filled here is never
                // applied to the view when drawing, whereas Android draws the view with it.
                ApplyTransformation(Interpolator?.GetInterpolation(t) ?? t, transformation);
                view.Invalidate();
                if (t < 1f)
                {
                    handler.PostDelayed(Frame, FrameMillis);
                    return;
                }
                HasEnded = true;
                AnimationEnd?.Invoke(this, new AnimationEndEventArgs(this));
            }
            handler.Post(Frame);
        }

        public void Cancel()
        {
            // AnimationEnd is not raised and HasEnded stays false, unlike Android's cancel, which
            // ends a started animation and notifies its listener.
            cancelled = true;
            handler?.RemoveCallbacksAndMessages(null);
        }

        public class AnimationStartEventArgs : EventArgs
        {
            public AnimationStartEventArgs(Animation animation) { Animation = animation; }
            public Animation Animation { get; }
        }

        public class AnimationEndEventArgs : EventArgs
        {
            public AnimationEndEventArgs(Animation animation) { Animation = animation; }
            public Animation Animation { get; }
        }
    }
}
