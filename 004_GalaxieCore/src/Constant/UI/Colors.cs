/*
 * Defines the app's named colour palette as static get-only properties, each created once when
 * Colors initialises and shared by every reader. Each colour is built either with Color.FromRGBA
 * from four components in the 0–255 range or with Color.FromHex from a six- or eight-digit hex
 * string.
 */
using Stingray.UI.Graphic;

namespace Galaxie.Core.Constant.UI
{
    public static class Colors
    {
        /// <summary>
        /// The fourth argument follows the percentage in the name: 102, 153 and 204 are 40%, 60%
        /// and 80% of 255.
        /// </summary>
        public static Color BlackAlpha40 { get; } = Color.FromRGBA(0, 0, 0, 102);
        public static Color BlackAlpha60 { get; } = Color.FromRGBA(0, 0, 0, 153);
        public static Color BlackAlpha80 { get; } = Color.FromRGBA(0, 0, 0, 204);
        public static Color GrayColor30 { get; } = Color.FromRGBA(194, 194, 194, 76);
        public static Color GrayColorDarkAlpha50 { get; } = Color.FromRGBA(100, 100, 100, 127);
        public static Color GrayColorHeaderBackground50 { get; } = Color.FromRGBA(17, 17, 17, 127);
        public static Color GrayDark4DAlpha50 { get; } = Color.FromHex("4D4D4D80");
        public static Color GrayLight7DAlpha50 { get; } = Color.FromHex("7D7D7D80");
        /// <summary>
        /// 76 and 127 are 30% and 50% of 255 (76.5 and 127.5) with the fraction dropped.
        /// </summary>
        public static Color WhiteAlpha30 { get; } = Color.FromRGBA(255, 255, 255, 76);
        public static Color WhiteAlpha50 { get; } = Color.FromRGBA(255, 255, 255, 127);
        public static Color WhiteAlpha80 { get; } = Color.FromRGBA(255, 255, 255, 204);

        /// <summary>
        /// White and Black are off-white and near-black rather than pure white and black, and
        /// DeepBlack is darker than Black.
        /// </summary>
        public static Color White { get; } = Color.FromHex("F2F2F2");
        public static Color Black { get; } = Color.FromHex("1A1A1C");
        public static Color DeepBlack { get; } = Color.FromHex("111111");

        public static Color GrayLight7D { get; } = Color.FromHex("7D7D7D");
        public static Color GrayLight28 { get; } = Color.FromHex("282828");

        public static Color StingrayBlue { get; } = Color.FromHex("2EA7EB");
        public static Color StingrayBlueAlpha50 { get; } = Color.FromHex("2EA7EB7F");
        public static Color StingrayBluePressed { get; } = Color.FromHex("176BA4");

        public static Color ToastColor { get; } = Color.FromHex("7CA602");

        public static Color RedHeartColor { get; } = Color.FromHex("CC2525");

        public static Color RedWarning { get; } = Color.FromHex("B45656");
        public static Color OrangeWarning { get; } = Color.FromHex("E2701C");

        public static Color ImageLoadingColor { get; } = Color.FromHex("8686861A");

        public static Color FacebookColor { get; } = Color.FromHex("3B5998");

        public static Color WhitePressed { get; } = Color.FromHex("DCDCDC");
        public static Color BlackPressed { get; } = Color.FromHex("272727");

        public static Color GrayDark4D { get; } = Color.FromHex("4D4D4D");
        public static Color BlackDialog { get; } = Color.FromHex("181818");

        /// <summary>
        /// Uses the same hex value as DeepBlack but is a separate property.
        /// </summary>
        public static Color PlayerBackgroundColor { get; } = Color.FromHex("111111");
    }
}
