// Stands in for Android.Graphics (colours, bitmaps with real pixel buffers, paints, a recording canvas,
// rectangles, paths, colour matrices), Android.Graphics.Drawables, ThumbnailUtils and RenderScript of the
// Android host. Pixel work (scaling, blurring, colour filters) is done for real on the bitmaps' buffers;
// nothing reaches a screen.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Android.Graphics
{
    /// <summary>An ARGB colour.</summary>
    public struct Color : IEquatable<Color>
    {
        private readonly int argb;

        public Color(int argb)
        {
            this.argb = argb;
        }

        public Color(byte r, byte g, byte b) : this(r, g, b, 255) { }

        public Color(byte r, byte g, byte b, byte a)
        {
            argb = (a << 24) | (r << 16) | (g << 8) | b;
        }


        public byte A => (byte)((argb >> 24) & 0xff);
        public byte R => (byte)((argb >> 16) & 0xff);
        public byte G => (byte)((argb >> 8) & 0xff);
        public byte B => (byte)(argb & 0xff);

        public static Color Transparent => new Color(0);
        public static Color Black => new Color(unchecked((int)0xff000000));
        public static Color White => new Color(unchecked((int)0xffffffff));
        public static Color Red => new Color(unchecked((int)0xffff0000));
        public static Color Gray => new Color(unchecked((int)0xff888888));

        public int ToArgb() => argb;

        /// <summary>
        /// Android requires a leading '#', accepts only #RRGGBB, #AARRGGBB or one of a set of
        /// colour names, and throws IllegalArgumentException for anything else. Here the '#' is
        /// optional, names and bad hex throw FormatException, and hex of any other length is used
        /// as it is.
        /// </summary>
        public static Color ParseColor(string colorString)
        {
            var hex = colorString.TrimStart('#');
            uint value = Convert.ToUInt32(hex, 16);
            if (hex.Length == 6)
                value |= 0xff000000;
            return new Color(unchecked((int)value));
        }

        public static explicit operator int(Color color) => color.argb;

        public static bool operator ==(Color a, Color b) => a.argb == b.argb;
        public static bool operator !=(Color a, Color b) => a.argb != b.argb;
        public bool Equals(Color other) => other.argb == argb;
        public override bool Equals(object obj) => obj is Color other && other.argb == argb;
        public override int GetHashCode() => argb;
        public override string ToString() => "#" + ((uint)argb).ToString("x8");
    }

    public enum BlendMode
    {
        SrcIn = 6,
        SrcOver = 4,
        Multiply = 25,
    }

    public static class PorterDuff
    {
        public enum Mode
        {
            Clear = 0,
            Src = 1,
            SrcOver = 3,
            SrcIn = 5,
            Multiply = 13,
        }
    }

    /// <summary>A width by height buffer of ARGB pixels.</summary>
    public class Bitmap : Java.Lang.Object
    {
        private int[] pixels;

        private Bitmap(int width, int height, Config config)
        {
            if (width <= 0 || height <= 0)
                throw new Java.Lang.IllegalArgumentException("width and height must be > 0");
            Width = width;
            Height = height;
            BitmapConfig = config;
            pixels = new int[width * height];
        }

        public int Width { get; }
        public int Height { get; }
        /// <summary>
        /// Always counts four bytes per pixel, while Android counts by config: two for RGB_565 and
        /// one for ALPHA_8.
        /// </summary>
        public int ByteCount => Width * Height * 4;
        public bool IsRecycled { get; private set; }
        public bool IsMutable { get; private set; } = true;

        /// <summary>The drawable resource this bitmap was loaded from, if any.</summary>
        public string ResourceName { get; private set; }

        private Config BitmapConfig { get; }

        public static Bitmap CreateBitmap(int width, int height, Config config) => new Bitmap(width, height, config);

        /// <summary>A bitmap for a drawable resource of the app; icons are 24dp square.</summary>
        internal static Bitmap ForResource(string name, float density)
        {
            int size = Math.Max(1, (int)Math.Round(24 * density));
            return new Bitmap(size, size, Config.Argb8888) { ResourceName = name, IsMutable = false };
        }

        /// <summary>
        /// Always samples the nearest pixel whatever filter says, while Android filters bilinearly
        /// when filter is true.
        /// </summary>
        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter)
        {
            var result = new Bitmap(dstWidth, dstHeight, src.BitmapConfig) { ResourceName = src.ResourceName };
            var source = src.Pixels;
            for (int y = 0; y < dstHeight; y++)
            {
                int sy = Math.Min(src.Height - 1, (int)((y + 0.5) * src.Height / dstHeight));
                for (int x = 0; x < dstWidth; x++)
                {
                    int sx = Math.Min(src.Width - 1, (int)((x + 0.5) * src.Width / dstWidth));
                    result.pixels[y * dstWidth + x] = source[sy * src.Width + sx];
                }
            }
            return result;
        }

        /// <summary>
        /// Android throws IllegalArgumentException when the region leaves the source. Here a region
        /// that is too wide reads into the next row, and only a copy past the end of the buffer
        /// raises ArgumentException.
        /// </summary>
        public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height)
        {
            var result = new Bitmap(width, height, source.BitmapConfig) { ResourceName = source.ResourceName };
            var from = source.Pixels;
            for (int row = 0; row < height; row++)
                Array.Copy(from, (y + row) * source.Width + x, result.pixels, row * width, width);
            return result;
        }

        public Config GetConfig() => BitmapConfig;

        /// <summary>
        /// Pixels are copied unchanged whatever the config, while Android converts them, so that
        /// RGB_565, for example, loses alpha and colour depth.
        /// </summary>
        public Bitmap Copy(Config config, bool isMutable)
        {
            var copy = new Bitmap(Width, Height, config) { IsMutable = isMutable, ResourceName = ResourceName };
            Array.Copy(Pixels, copy.pixels, pixels.Length);
            return copy;
        }

        /// <summary>
        /// Android throws IllegalStateException when erasing an immutable bitmap; this stub only
        /// checks for recycling.
        /// </summary>
        public void EraseColor(int color)
        {
            CheckUsable();
            Array.Fill(pixels, color);
        }

        public int GetPixel(int x, int y) => Pixels[y * Width + x];

        /// <summary>
        /// As in EraseColor, immutability is not checked here, while Android throws
        /// IllegalStateException.
        /// </summary>
        public void SetPixel(int x, int y, int color)
        {
            CheckUsable();
            pixels[y * Width + x] = color;
        }

        /// <summary>The pixel buffer (ARGB, row by row).</summary>
        public int[] Pixels
        {
            get
            {
                CheckUsable();
                return pixels;
            }
        }

        public void Recycle()
        {
            IsRecycled = true;
            pixels = null;
        }

        private void CheckUsable()
        {
            if (IsRecycled)
                throw new Java.Lang.IllegalStateException("Can't use a recycled bitmap");
        }

        public sealed class Config : Java.Lang.Object
        {
            private Config(string name) { Name = name; }
            public string Name { get; }
            public static Config Argb8888 { get; } = new Config("ARGB_8888");
            public static Config Rgb565 { get; } = new Config("RGB_565");
            public static Config Alpha8 { get; } = new Config("ALPHA_8");
            public override string ToString() => Name;
        }
    }

    public static class BitmapFactory
    {
        /// <summary>
        /// Gives a blank bitmap 24dp square instead of the decoded image.
        /// </summary>
        public static Bitmap DecodeResource(Android.Content.Res.Resources res, int id)
        {
            var entry = Android.Content.Res.ResourceTable.Find(id);
            return entry == null ? null : Bitmap.ForResource(entry.Name, res.DisplayMetrics.Density);
        }

        /// <summary>
        /// Reads the size of a PNG, JPEG or GIF image and makes a bitmap of that size; the pixels are not
        /// decoded (they stay transparent). Returns null for data that is not an image, as Android does.
        /// </summary>
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
        {
            // WebP and BMP data also give null here, although Android decodes both.
            var size = ImageSize(data, offset, length);
            return size == null ? null : Bitmap.CreateBitmap(size.Value.width, size.Value.height, Bitmap.Config.Argb8888);
        }

        private static (int width, int height)? ImageSize(byte[] d, int o, int n)
        {
            if (d == null || n < 24)
                return null;
            if (d[o] == 0x89 && d[o + 1] == 'P' && d[o + 2] == 'N' && d[o + 3] == 'G')
                return (BigEndian(d, o + 16), BigEndian(d, o + 20));
            if (d[o] == 'G' && d[o + 1] == 'I' && d[o + 2] == 'F')
                return (d[o + 6] | (d[o + 7] << 8), d[o + 8] | (d[o + 9] << 8));
            if (d[o] == 0xff && d[o + 1] == 0xd8)
            {
                int i = o + 2;
                while (i + 9 < o + n)
                {
                    if (d[i] != 0xff)
                        return null;
                    byte marker = d[i + 1];
                    int segment = (d[i + 2] << 8) | d[i + 3];
                    if (marker >= 0xc0 && marker <= 0xcf && marker != 0xc4 && marker != 0xc8 && marker != 0xcc)
                        return ((d[i + 7] << 8) | d[i + 8], (d[i + 5] << 8) | d[i + 6]);
                    i += 2 + segment;
                }
            }
            return null;
        }

        private static int BigEndian(byte[] d, int i) => (d[i] << 24) | (d[i + 1] << 16) | (d[i + 2] << 8) | d[i + 3];
    }

    public class Rect : Java.Lang.Object
    {
        public Rect() { }

        public Rect(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public Rect(Rect r) : this(r.Left, r.Top, r.Right, r.Bottom) { }

        public int Left { get; set; }
        public int Top { get; set; }
        public int Right { get; set; }
        public int Bottom { get; set; }

        public int Width() => Right - Left;
        public int Height() => Bottom - Top;

        public void Set(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public bool Contains(int x, int y) => x >= Left && x < Right && y >= Top && y < Bottom;

        public override bool Equals(object obj) => obj is Rect r && r.Left == Left && r.Top == Top && r.Right == Right && r.Bottom == Bottom;
        public override int GetHashCode() => HashCode.Combine(Left, Top, Right, Bottom);
        public override string ToString() => "Rect(" + Left + ", " + Top + " - " + Right + ", " + Bottom + ")";
    }

    public class Point : Java.Lang.Object
    {
        public Point() { }

        public Point(int x, int y)
        {
            X = x;
            Y = y;
        }

        public int X { get; set; }
        public int Y { get; set; }
    }

    /// <summary>A shape made of lines.</summary>
    public class Path : Java.Lang.Object
    {
        private readonly List<(float x, float y)> points = new List<(float, float)>();

        public IReadOnlyList<(float x, float y)> Points => points;
        public bool IsClosed { get; private set; }

        /// <summary>
        /// Clears the earlier points, so only the last contour is kept, while an Android Path keeps
        /// every contour across moveTo.
        /// </summary>
        public void MoveTo(float x, float y)
        {
            points.Clear();
            points.Add((x, y));
            IsClosed = false;
        }

        public void LineTo(float x, float y) => points.Add((x, y));

        public void Close() => IsClosed = true;

        public void Reset()
        {
            points.Clear();
            IsClosed = false;
        }
    }

    public static class Region
    {
        public enum Op
        {
            Difference = 0,
            Intersect = 1,
            Union = 2,
            Xor = 3,
            ReverseDifference = 4,
            Replace = 5,
        }
    }

    public enum TypefaceStyle
    {
        Normal = 0,
        Bold = 1,
        Italic = 2,
        BoldItalic = 3,
    }

    /// <summary>A font family and style.</summary>
    public class Typeface : Java.Lang.Object
    {
        private Typeface(string family, TypefaceStyle style)
        {
            Family = family;
            Style = style;
        }

        public string Family { get; }
        public TypefaceStyle Style { get; }

        public static Typeface Default { get; } = new Typeface("sans-serif", TypefaceStyle.Normal);

        public static Typeface Create(string familyName, TypefaceStyle style) => new Typeface(familyName, style);

        public static Typeface Create(Typeface family, TypefaceStyle style) => new Typeface(family?.Family ?? Default.Family, style);
    }

    public class ColorFilter : Java.Lang.Object
    {
        /// <summary>The colour this filter gives a pixel.</summary>
        internal virtual int Apply(int argb) => argb;
    }

    /// <summary>
    /// Only SrcIn changes a pixel; other modes leave it unchanged, whereas Android blends with the
    /// colour in every mode.
    /// </summary>
    public class BlendModeColorFilter : ColorFilter
    {
        public BlendModeColorFilter(Color color, BlendMode mode)
        {
            Color = color;
            Mode = mode;
        }

        public Color Color { get; }
        public BlendMode Mode { get; }

        /// <summary>SrcIn keeps the pixel's alpha and takes the filter's colour.</summary>
        internal override int Apply(int argb) => Mode == BlendMode.SrcIn ? (argb & unchecked((int)0xff000000)) | (Color.ToArgb() & 0xffffff) : argb;
    }

    public class PorterDuffColorFilter : ColorFilter
    {
        public PorterDuffColorFilter(Color color, PorterDuff.Mode mode)
        {
            Color = color;
            Mode = mode;
        }

        public Color Color { get; }
        public PorterDuff.Mode Mode { get; }

        /// <summary>
        /// As in BlendModeColorFilter, modes other than SrcIn leave the pixel as it is, while
        /// Android applies each mode.
        /// </summary>
        internal override int Apply(int argb) => Mode == PorterDuff.Mode.SrcIn ? (argb & unchecked((int)0xff000000)) | (Color.ToArgb() & 0xffffff) : argb;
    }

    /// <summary>A 4x5 matrix applied to RGBA colours.</summary>
    public class ColorMatrix : Java.Lang.Object
    {
        private float[] m = Identity();

        public float[] GetArray() => (float[])m.Clone();

        public void Reset() => m = Identity();

        public void SetSaturation(float sat)
        {
            Reset();
            float invSat = 1 - sat;
            float r = 0.213f * invSat;
            float g = 0.715f * invSat;
            float b = 0.072f * invSat;
            m[0] = r + sat; m[1] = g; m[2] = b;
            m[5] = r; m[6] = g + sat; m[7] = b;
            m[10] = r; m[11] = g; m[12] = b + sat;
        }

        public void SetScale(float rScale, float gScale, float bScale, float aScale)
        {
            m = new float[20];
            m[0] = rScale;
            m[6] = gScale;
            m[12] = bScale;
            m[18] = aScale;
        }

        /// <summary>This = postmatrix * this.</summary>
        public void PostConcat(ColorMatrix postmatrix)
        {
            var a = postmatrix.m;
            var b = m;
            var result = new float[20];
            for (int row = 0; row < 4; row++)
            {
                for (int col = 0; col < 5; col++)
                {
                    float sum = 0;
                    for (int k = 0; k < 4; k++)
                        sum += a[row * 5 + k] * b[k * 5 + col];
                    if (col == 4)
                        sum += a[row * 5 + 4];
                    result[row * 5 + col] = sum;
                }
            }
            m = result;
        }

        internal int Apply(int argb)
        {
            float a = (argb >> 24) & 0xff, r = (argb >> 16) & 0xff, g = (argb >> 8) & 0xff, b = argb & 0xff;
            int Channel(int row) => Math.Clamp((int)Math.Round(m[row * 5] * r + m[row * 5 + 1] * g + m[row * 5 + 2] * b + m[row * 5 + 3] * a + m[row * 5 + 4]), 0, 255);
            return (Channel(3) << 24) | (Channel(0) << 16) | (Channel(1) << 8) | Channel(2);
        }

        private static float[] Identity() => new float[] { 1, 0, 0, 0, 0, 0, 1, 0, 0, 0, 0, 0, 1, 0, 0, 0, 0, 0, 1, 0 };
    }

    public class ColorMatrixColorFilter : ColorFilter
    {
        private readonly ColorMatrix matrix;

        public ColorMatrixColorFilter(ColorMatrix matrix)
        {
            this.matrix = new ColorMatrix();
            this.matrix.PostConcat(matrix);
        }

        internal override int Apply(int argb) => matrix.Apply(argb);
    }

    /// <summary>How to draw: colour, style, text size, typeface.</summary>
    public class Paint : Java.Lang.Object
    {
        public Paint() { }

        public Paint(PaintFlags flags)
        {
            AntiAlias = flags.HasFlag(PaintFlags.AntiAlias);
        }

        public Color Color { get; set; } = Color.Black;
        public bool AntiAlias { get; set; }
        public float TextSize { get; set; } = 12f;
        public Typeface Typeface { get; private set; } = Typeface.Default;
        public Style PaintStyle { get; private set; } = Style.Fill;
        public int Alpha
        {
            get => Color.A;
            set => Color = new Color((Color.ToArgb() & 0xffffff) | ((value & 0xff) << 24));
        }
        public ColorFilter ColorFilter { get; private set; }

        public void SetStyle(Style style) => PaintStyle = style;

        public Typeface SetTypeface(Typeface typeface) => Typeface = typeface;

        public ColorFilter SetColorFilter(ColorFilter filter) => ColorFilter = filter;

        /// <summary>
        /// Width of the text in pixels. There are no font files here: each character is given a fixed
        /// share of the text size (narrow for spaces and punctuation, wide for capitals), bold a little more.
        /// </summary>
        public float MeasureText(string text)
        {
            if (string.IsNullOrEmpty(text))
                return 0;
            float width = 0;
            foreach (char c in text)
                width += CharWidth(c);
            if (Typeface.Style == TypefaceStyle.Bold || Typeface.Style == TypefaceStyle.BoldItalic)
                width *= 1.05f;
            return width * TextSize;
        }


        private static float CharWidth(char c)
        {
            if (c == ' ' || c == '.' || c == ',' || c == '\'' || c == 'i' || c == 'l' || c == '!' || c == '|')
                return 0.28f;
            if (char.IsUpper(c) || c == 'm' || c == 'w')
                return 0.68f;
            if (char.IsDigit(c))
                return 0.56f;
            return char.IsSurrogate(c) ? 0.5f : 0.52f;
        }

        public enum Style
        {
            Fill = 0,
            Stroke = 1,
            FillAndStroke = 2,
        }
    }

    [Flags]
    public enum PaintFlags
    {
        AntiAlias = 1,
    }

    /// <summary>A drawing surface that records what is drawn on it, in screen coordinates.</summary>
    public class Canvas : Java.Lang.Object
    {
        private readonly Stack<(float dx, float dy)> saved = new Stack<(float, float)>();
        private readonly List<string> texts = new List<string>();
        private float dx;
        private float dy;

        public Canvas() : this(0, 0) { }

        /// <summary>
        /// Android throws IllegalStateException for an immutable bitmap, but this stub accepts it,
        /// and drawing never changes the bitmap's pixels.
        /// </summary>
        public Canvas(Bitmap bitmap) : this(bitmap.Width, bitmap.Height) { }

        internal Canvas(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; }
        public int Height { get; }

        /// <summary>The texts drawn, in drawing order.</summary>
        public IReadOnlyList<string> Texts => texts;

        public int Operations { get; private set; }

        public int Save()
        {
            saved.Push((dx, dy));
            return saved.Count;
        }

        /// <summary>
        /// With nothing saved this does nothing, while Android throws IllegalStateException when
        /// restore is called more times than save.
        /// </summary>
        public void Restore()
        {
            if (saved.Count > 0)
                (dx, dy) = saved.Pop();
        }

        public void Translate(float x, float y)
        {
            dx += x;
            dy += y;
        }

        /// <summary>
        /// Always returns true, while Android returns false when the resulting clip is empty.
        /// </summary>
        public bool ClipRect(Rect rect, Region.Op op)
        {
            Operations++;
            return true;
        }

        public bool ClipRect(Rect rect)
        {
            Operations++;
            return true;
        }

        public void DrawPath(Path path, Paint paint) => Operations++;

        public void DrawRect(Rect rect, Paint paint) => Operations++;

        public void DrawColor(Color color) => Operations++;

        public void DrawBitmap(Bitmap bitmap, Rect src, Rect dst, Paint paint)
        {
            if (bitmap.IsRecycled)
                throw new Java.Lang.RuntimeException("Canvas: trying to use a recycled bitmap");
            Operations++;
        }

        /// <summary>
        /// The left and top position is ignored.
        /// </summary>
        public void DrawBitmap(Bitmap bitmap, float left, float top, Paint paint) => DrawBitmap(bitmap, null, null, paint);

        public void DrawText(string text, float x, float y, Paint paint)
        {
            Operations++;
            texts.Add(text);
        }
    }

    namespace Drawables
    {
        /// <summary>Something that can be drawn in given bounds.</summary>
        public abstract class Drawable : Java.Lang.Object
        {
            public Rect Bounds { get; private set; } = new Rect();
            public int Alpha { get; private set; } = 255;
            public ColorFilter ColorFilter { get; private set; }
            public virtual int IntrinsicWidth => -1;
            public virtual int IntrinsicHeight => -1;

            public void SetBounds(int left, int top, int right, int bottom) => Bounds = new Rect(left, top, right, bottom);

            public void SetAlpha(int alpha) => Alpha = alpha;

            public void SetColorFilter(ColorFilter colorFilter) => ColorFilter = colorFilter;

            public void SetColorFilter(Color color, PorterDuff.Mode mode) => ColorFilter = new PorterDuffColorFilter(color, mode);

            public abstract void Draw(Canvas canvas);
        }

        public class BitmapDrawable : Drawable
        {
            public BitmapDrawable(Android.Content.Res.Resources res, Bitmap bitmap)
            {
                Bitmap = bitmap;
            }

            public Bitmap Bitmap { get; }

            public override int IntrinsicWidth => Bitmap?.Width ?? -1;
            public override int IntrinsicHeight => Bitmap?.Height ?? -1;

            public override void Draw(Canvas canvas)
            {
                if (Bitmap != null)
                    canvas.DrawBitmap(Bitmap, null, Bounds, null);
            }
        }

        public class ColorDrawable : Drawable
        {
            public ColorDrawable(Color color)
            {
                Color = color;
            }

            public Color Color { get; }

            /// <summary>
            /// Android fills only the bounds, with the drawable's alpha and filter applied; here it
            /// is recorded as a DrawColor over the whole canvas.
            /// </summary>
            public override void Draw(Canvas canvas) => canvas.DrawColor(Color);
        }

        /// <summary>Cross-fades from the first layer to the second.</summary>
        public class TransitionDrawable : Drawable
        {
            private readonly Drawable[] layers;
            private System.Diagnostics.Stopwatch clock;
            private int durationMillis;

            public TransitionDrawable(Drawable[] layers)
            {
                this.layers = layers;
            }

            public bool CrossFadeEnabled { get; set; }

            public int NumberOfLayers => layers.Length;

            public Drawable GetDrawable(int index) => layers[index];

            public void StartTransition(int durationMillis)
            {
                this.durationMillis = durationMillis;
                clock = System.Diagnostics.Stopwatch.StartNew();
            }

            /// <summary>How far the fade to the last layer has gone, 0 to 1.</summary>
            public float Progress => clock == null ? 0f : durationMillis <= 0 ? 1f : Math.Min(1f, clock.ElapsedMilliseconds / (float)durationMillis);

            /// <summary>
            /// Both layers are drawn at full opacity with no alpha blending, and CrossFadeEnabled
            /// is never consulted. Android fades the last layer in over the duration and, with
            /// cross-fade on, fades the first layer out.
            /// </summary>
            public override void Draw(Canvas canvas)
            {
                if (Progress < 1f)
                    layers[0].Draw(canvas);
                layers[layers.Length - 1].Draw(canvas);
            }
        }
    }
}

namespace Android.Media
{
    public static class ThumbnailUtils
    {
        /// <summary>Scales the source to cover the size and crops the centre.</summary>
        public static Android.Graphics.Bitmap ExtractThumbnail(Android.Graphics.Bitmap source, int width, int height)
        {
            float scale = Math.Max(width / (float)source.Width, height / (float)source.Height);
            int scaledWidth = Math.Max(width, (int)Math.Round(source.Width * scale));
            int scaledHeight = Math.Max(height, (int)Math.Round(source.Height * scale));
            var scaled = Android.Graphics.Bitmap.CreateScaledBitmap(source, scaledWidth, scaledHeight, true);
            return Android.Graphics.Bitmap.CreateBitmap(scaled, (scaledWidth - width) / 2, (scaledHeight - height) / 2, width, height);
        }
    }
}

namespace Android.Renderscripts
{
    /// <summary>The compute context for blurs; here the blur runs on the managed side.</summary>
    public class RenderScript : Java.Lang.Object
    {
        private RenderScript() { }

        public static RenderScript Create(Android.Content.Context context) => new RenderScript();
    }
}
