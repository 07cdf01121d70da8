/*
 * Changes only a colour's alpha and clamps the sum to 0..255. The pressed-state helpers shift
 * alpha by about 76 (30% of 255), so darkening a colour with alpha 50 makes it fully transparent.
 */
using System;
using Stingray.UI.Graphic;

namespace Galaxie.Core.Page
{
	public static class ColorExtensions
	{
		public static Color ChangeOpacityByValue(this Color color, int value)
		{
			var red = color.Red;
			var green = color.Green;
			var blue = color.Blue;

			var alpha = color.Alpha + value;

			if (alpha < 0)
			{
				alpha = 0;
			}
			else if (alpha > 255)
			{
				alpha = 255;
			}

			byte newAlpha = (byte)alpha;
			return Color.FromRGBA(red, green, blue, newAlpha);
		}
		public static Color DarkenColorForPressed(this Color color)
		{
			return color.ChangeOpacityByValue(Convert.ToInt32(-255 * 0.3));
		}

		public static Color LightenColorForPressed(this Color color)
		{
			return color.ChangeOpacityByValue(Convert.ToInt32(255 * 0.3));
		}
	}
}
