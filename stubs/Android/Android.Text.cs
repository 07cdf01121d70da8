// Stands in for Android.Text and Android.Text.Style of the Android host: text paints, spannable text and
// StaticLayout, which breaks text into lines at word boundaries using the paint's text measure.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Graphics;

namespace Java.Lang
{
    /// <summary>java.lang.CharSequence.</summary>
    public interface ICharSequence
    {
        int Length();
        char CharAt(int index);
    }
}

namespace Android.Text
{
    public class TextPaint : Paint
    {
        public TextPaint() { }

        public TextPaint(PaintFlags flags) : base(flags) { }

        public float Density { get; set; } = 1f;
    }

    [Flags]
    public enum SpanTypes
    {
        ExclusiveExclusive = 33,
        ExclusiveInclusive = 34,
        InclusiveExclusive = 17,
        InclusiveInclusive = 18,
    }

    /// <summary>Editable text carrying style spans over ranges.</summary>
    public class SpannableStringBuilder : Java.Lang.Object, Java.Lang.ICharSequence
    {
        private readonly System.Text.StringBuilder text = new System.Text.StringBuilder();
        private readonly List<(object span, int start, int end)> spans = new List<(object, int, int)>();

        public SpannableStringBuilder() { }

        public SpannableStringBuilder(string text)
        {
            this.text.Append(text);
        }

        public int Length() => text.Length;

        public char CharAt(int index) => text[index];

        public SpannableStringBuilder Append(string value)
        {
            text.Append(value);
            return this;
        }

        /// <summary>
        /// The flags argument is ignored and not stored in this stub, so spans never grow or stay
        /// put by inclusive or exclusive rules when text is inserted at their edges, unlike
        /// Android, which uses the flags for that.
        /// </summary>
        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags)
        {
            // Android throws IndexOutOfBoundsException here, with a message for each case; this
            // stub throws IllegalArgumentException with the ends-beyond-length message for all
            // three.
            if (start < 0 || end > text.Length || start > end)
                throw new Java.Lang.IllegalArgumentException("setSpan (" + start + " ... " + end + ") ends beyond length " + text.Length);
            spans.RemoveAll(s => ReferenceEquals(s.span, what));
            spans.Add((what, start, end));
        }

        public T[] GetSpans<T>(int start, int end) => spans.Where(s => s.span is T && s.start < end && s.end > start).Select(s => (T)s.span).ToArray();

        public SpannableStringBuilder Replace(int start, int end, string replacement)
        {
            text.Remove(start, end - start).Insert(start, replacement);
            Shift(start, end, replacement.Length);
            return this;
        }

        public SpannableStringBuilder Delete(int start, int end) => Replace(start, end, "");

        public override string ToString() => text.ToString();

        private void Shift(int start, int end, int newLength)
        {
            int delta = newLength - (end - start);
            for (int i = 0; i < spans.Count; i++)
            {
                var (span, s, e) = spans[i];
                if (s >= end)
                    s += delta;
                else if (s > start)
                    s = start;
                if (e >= end)
                    e += delta;
                else if (e > start)
                    e = start + newLength;
                spans[i] = (span, s, Math.Max(s, e));
            }
        }
    }

    public static class TextUtils
    {
        public static int IndexOf(string s, char ch, int start) => start >= s.Length ? -1 : s.IndexOf(ch, start);

        public static bool IsEmpty(string s) => string.IsNullOrEmpty(s);
    }

    public abstract class Layout : Java.Lang.Object
    {
        public enum Alignment
        {
            AlignNormal = 0,
            AlignOpposite = 1,
            AlignCenter = 2,
        }
    }

    /// <summary>
    /// Text laid out in lines no wider than a width: lines break after a space when the next word would not
    /// fit, or inside a word that is wider than the whole width.
    /// </summary>
    public class StaticLayout : Layout
    {
        private readonly string text;
        private readonly List<(int start, int end)> lines = new List<(int, int)>();
        private readonly TextPaint paint;

        /// <summary>
        /// In this stub the spacing multiplier, spacing add and include-pad flag have no effect,
        /// and the line height is fixed at 1.2 times the text size; Android uses them and font
        /// metrics for line height.
        /// </summary>
        public StaticLayout(string source, TextPaint paint, int width, Alignment align, float spacingmult, float spacingadd, bool includepad)
        {
            text = source ?? "";
            this.paint = paint;
            Width = width;
            Align = align;
            BreakLines();
        }

        public StaticLayout(Java.Lang.ICharSequence source, TextPaint paint, int width, Alignment align, float spacingmult, float spacingadd, bool includepad)
            : this(source?.ToString(), paint, width, align, spacingmult, spacingadd, includepad)
        {
        }

        public int Width { get; }

        public Alignment Align { get; }

        public int LineCount => lines.Count;

        /// <summary>Total height: line count times the line height (1.2 times the text size).</summary>
        public int Height => (int)Math.Ceiling(lines.Count * paint.TextSize * 1.2f);

        public string Text => text;

        public int GetLineStart(int line) => lines[line].start;

        public int GetLineEnd(int line) => lines[line].end;

        public float GetLineWidth(int line) => paint.MeasureText(text.Substring(lines[line].start, lines[line].end - lines[line].start).TrimEnd());

        /// <summary>
        /// Every line is drawn at the origin here, with no baseline offset and no alignment, unlike
        /// Android, which draws each line below the one before it and aligns it.
        /// </summary>
        public void Draw(Canvas canvas)
        {
            foreach (var (start, end) in lines)
                canvas.DrawText(text.Substring(start, end - start).TrimEnd(), 0, 0, paint);
        }

        private void BreakLines()
        {
            int start = 0;
            if (text.Length == 0)
            {
                lines.Add((0, 0));
                return;
            }
            while (start < text.Length)
            {
                int newline = text.IndexOf('\n', start);
                int limit = newline >= 0 ? newline : text.Length;
                int end = start;
                int lastBreak = -1;
                while (end < limit && (end == start || paint.MeasureText(text.Substring(start, end + 1 - start).TrimEnd()) <= Width))
                {
                    if (text[end] == ' ')
                        lastBreak = end + 1;
                    end++;
                }
                if (end < limit && lastBreak > start)
                    end = lastBreak;
                if (end == limit && newline >= 0)
                    end = newline + 1;
                lines.Add((start, end));
                start = end;
            }
        }

        public class Builder : Java.Lang.Object
        {
            private readonly Java.Lang.ICharSequence source;
            private readonly int start;
            private readonly int end;
            private readonly TextPaint paint;
            private readonly int width;
            private Alignment alignment = Alignment.AlignNormal;
            private bool includePad = true;

            private Builder(Java.Lang.ICharSequence source, int start, int end, TextPaint paint, int width)
            {
                this.source = source;
                this.start = start;
                this.end = end;
                this.paint = paint;
                this.width = width;
            }

            public static Builder Obtain(Java.Lang.ICharSequence source, int start, int end, TextPaint paint, int width) => new Builder(source, start, end, paint, width);

            public Builder SetAlignment(Alignment value)
            {
                alignment = value;
                return this;
            }

            public Builder SetIncludePad(bool value)
            {
                includePad = value;
                return this;
            }

            public StaticLayout Build() => new StaticLayout(source.ToString().Substring(start, end - start), paint, width, alignment, 1f, 0f, includePad);
        }
    }
}

namespace Android.Text.Style
{
    public class ForegroundColorSpan : Java.Lang.Object
    {
        public ForegroundColorSpan(Color color) { ForegroundColor = color.ToArgb(); }
        public ForegroundColorSpan(int color) { ForegroundColor = color; }
        public int ForegroundColor { get; }
    }

    public class StyleSpan : Java.Lang.Object
    {
        public StyleSpan(TypefaceStyle style) { Style = style; }
        public TypefaceStyle Style { get; }
    }

    public class AbsoluteSizeSpan : Java.Lang.Object
    {
        public AbsoluteSizeSpan(int size, bool dip)
        {
            Size = size;
            Dip = dip;
        }

        public int Size { get; }
        public bool Dip { get; }
    }

    public class TypefaceSpan : Java.Lang.Object
    {
        public TypefaceSpan(string family) { Family = family; }
        public string Family { get; }
    }
}
