// Stands in for the maker's graphic value types (Stingray.UI.Graphic): colours, fonts, points, rectangles, sizes.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Stingray.UI.Graphic
{
	/// <summary>An ARGB colour.</summary>
	public class Color : IEquatable<Color>
	{
		public static readonly Color TRANSPARENT = new Color(0, 0, 0, 0);
		public static readonly Color Transparent = TRANSPARENT;
		public static readonly Color WHITE = new Color(255, 255, 255);
		public static readonly Color BLACK = new Color(0, 0, 0);
		public static readonly Color LIGHT_GRAY = new Color(204, 204, 204);
		public static readonly Color DARK_GRAY = new Color(68, 68, 68);
		public static readonly Color RED = new Color(255, 0, 0);

		public byte Red { get; }
		public byte Green { get; }
		public byte Blue { get; }
		public byte Alpha { get; }

		public Color(int argb)
			: this((byte)((argb >> 16) & 0xFF), (byte)((argb >> 8) & 0xFF), (byte)(argb & 0xFF), (byte)((argb >> 24) & 0xFF))
		{
		}

		public Color(byte red, byte green, byte blue, byte alpha = 255)
		{
			Red = red;
			Green = green;
			Blue = blue;
			Alpha = alpha;
		}

		public int ToArgb() => (Alpha << 24) | (Red << 16) | (Green << 8) | Blue;

		/// <summary>"#RGB", "#RRGGBB" or "#AARRGGBB" (the # is optional).</summary>
		public static Color FromHex(string hex)
		{
			string h = (hex ?? string.Empty).Trim().TrimStart('#');
			if (h.Length == 3)
				h = new string(new[] { h[0], h[0], h[1], h[1], h[2], h[2] });
			if (h.Length == 6)
				h = "FF" + h;
			if (h.Length != 8)
				throw new FormatException("Not a colour: " + hex);
			uint v = uint.Parse(h, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
			return new Color(unchecked((int)v));
		}

		public static Color FromRGB(int red, int green, int blue) => new Color((byte)red, (byte)green, (byte)blue);

		/// <summary>Alpha given as 0..1 (float) or 0..255.</summary>
		public static Color FromRGBA(int red, int green, int blue, float alpha)
			=> new Color((byte)red, (byte)green, (byte)blue, AlphaByte(alpha));

		public static Color FromRGBA(int red, int green, int blue, int alpha)
			=> new Color((byte)red, (byte)green, (byte)blue, (byte)alpha);

		public Color WithAlpha(float alpha) => new Color(Red, Green, Blue, AlphaByte(alpha));

		public Color WithAlpha(int alpha) => new Color(Red, Green, Blue, (byte)alpha);

		private static byte AlphaByte(float alpha) => alpha <= 1f ? (byte)Math.Round(alpha * 255f) : (byte)alpha;

		public bool Equals(Color other) => other is not null && other.ToArgb() == ToArgb();
		public override bool Equals(object obj) => Equals(obj as Color);
		public override int GetHashCode() => ToArgb();
		public override string ToString() => "#" + ToArgb().ToString("X8", CultureInfo.InvariantCulture);
	}

	/// <summary>A font: family, type and size.</summary>
	public class Font
	{
		private static readonly Dictionary<FontType, string> families = new Dictionary<FontType, string>();

		public string FontFamily { get; }
		public FontType FontType { get; }
		public int FontSize { get; }

		public Font(string fontFamily, FontType fontType, int fontSize)
		{
			FontFamily = fontFamily;
			FontType = fontType;
			FontSize = fontSize;
		}

		public Font WithSize(int size) => new Font(FontFamily, FontType, size);

		public static Font MakeSystemFont(FontType type, int size)
		{
			families.TryGetValue(type, out string family);
			return new Font(family ?? "system", type, size);
		}

		public static Font MakeFont(string family, int size) => new Font(family, FontType.Normal, size);

		/// <summary>Registers the family used by MakeSystemFont for a type (the two file names are the platform font files).</summary>
		public static void RegisterNewFontFamilyType(string family, FontType type, string androidFile, string iosFile)
		{
			families[type] = family;
		}

		public override string ToString() => FontFamily + " " + FontType + " " + FontSize;
	}

	public class Point
	{
		public float X { get; set; }
		public float Y { get; set; }

		public Point()
		{
		}

		public Point(float x, float y)
		{
			X = x;
			Y = y;
		}
	}

	public class Size
	{
		public int Width { get; set; }
		public int Height { get; set; }

		public Size()
		{
		}

		public Size(int width, int height)
		{
			Width = width;
			Height = height;
		}
	}

	public class Rectangle
	{
		public float Left { get; set; }
		public float Top { get; set; }
		public float Width { get; set; }
		public float Height { get; set; }
		public float Right => Left + Width;
		public float Bottom => Top + Height;
		public float X => Left;
		public float Y => Top;

		public Rectangle()
		{
		}

		public Rectangle(float left, float top, float width, float height)
		{
			Left = left;
			Top = top;
			Width = width;
			Height = height;
		}

		public bool IsPointInside(Point point) => point != null && point.X >= Left && point.X <= Right && point.Y >= Top && point.Y <= Bottom;
	}

	public static class AreaExtensions
	{
		public static bool IsPointInside(this Rectangle rectangle, Point point) => rectangle != null && rectangle.IsPointInside(point);
	}
}
