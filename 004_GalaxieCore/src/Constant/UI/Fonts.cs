/*
 * Defines phone and tablet font sizes as static readonly fields fixed at first use, and builds the
 * shared Font instances once in the static constructor of Fonts. System fonts in each weight are
 * created at size 18. The icon family is registered from stingrayicon.ttf before ICONS is made
 * from that family name.
 */
using Stingray.UI.Device;
using Stingray.UI.Graphic;
using Stingray.UI.Utils;

namespace Galaxie.Core.Constant.UI
{
    [IgnoreReordering]
    public static class FontDimensions
    {
        public static readonly int FIX_FONT_SIZE_18 = 18;
        public static readonly int FIX_FONT_SIZE_24 = 24;

        public static readonly int FONTSIZE_IMPORTANT_ROUND_BUTTON = DeviceUtils.IsTablet ? 20 : 18;
        public static readonly int FONTSIZE_NORMAL_ROUND_BUTTON = DeviceUtils.IsTablet ? 18 : 16;

        /// <summary>
        /// Most tablet sizes are 2 above the phone sizes. TITLE, XXLARGE and XXXLARGE widen the gap
        /// to 4, 8 and 10.
        /// </summary>
        public static readonly int LARGE_FONT_SIZE = DeviceUtils.IsTablet ? 18 : 16;
        public static readonly int MEDIUM_FONT_SIZE = DeviceUtils.IsTablet ? 16 : 14;
        public static readonly int SMALL_FONT_SIZE = DeviceUtils.IsTablet ? 14 : 12;
        public static readonly int TITLE_FONT_SIZE = DeviceUtils.IsTablet ? 28 : 24;
        public static readonly int XLARGE_FONT_SIZE = DeviceUtils.IsTablet ? 20 : 18;
        public static readonly int XSMALL_FONT_SIZE = DeviceUtils.IsTablet ? 12 : 10;
        public static readonly int XXLARGE_FONT_SIZE = DeviceUtils.IsTablet ? 28 : 20;
        public static readonly int XXSMALL_FONT_SIZE = DeviceUtils.IsTablet ? 10 : 8;
        public static readonly int XXXLARGE_FONT_SIZE = DeviceUtils.IsTablet ? 36 : 26;
    }

    public class Fonts
    {
        public static readonly Font BLACK;

        public static readonly Font BOLD;

        public static readonly Font ICONS;

        public static readonly Font LIGHT;

        public static readonly Font NORMAL;

        public static readonly Font SEMIBOLD;

        public static readonly Font THIN;

        /// <summary>
        /// Runs once, before any static field of Fonts is first read, so every caller gets the same
        /// Font instances.
        /// </summary>
        static Fonts()
        {
            NORMAL = Font.MakeSystemFont(FontType.Normal, 18);
            LIGHT = Font.MakeSystemFont(FontType.Light, 18);
            BOLD = Font.MakeSystemFont(FontType.Bold, 18);
            THIN = Font.MakeSystemFont(FontType.Thin, 18);
            SEMIBOLD = Font.MakeSystemFont(FontType.Semibold, 18);
            BLACK = Font.MakeSystemFont(FontType.Black, 18);

            Font.RegisterNewFontFamilyType("StingrayIcon", FontType.Normal, "stingrayicon.ttf", "StingrayIcon");
            // Reading FontDimensions.FIX_FONT_SIZE_18 here starts the initialisation of that class
            // if it has not run yet.
            ICONS = Font.MakeFont("StingrayIcon", FontDimensions.FIX_FONT_SIZE_18);
        }
    }
}
