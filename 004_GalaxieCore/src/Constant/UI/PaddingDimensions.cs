/*
 * Fixed padding sizes; only BIG_BOX_SIDE_PADDING varies by device.
 */
using Stingray.UI.Device;
using Stingray.UI.Utils;

namespace Galaxie.Core.Constant.UI
{
    public static class PaddingDimensions
    {
        /// <summary>
        /// Computed when the class initialises, so DimensionsPatches.InitIsNexus9 must already have
        /// been called when this class is first used. The IsNexus9 check comes before the tablet
        /// check: 120, otherwise 75 on a tablet, otherwise 30.
        /// </summary>
        public static readonly int BIG_BOX_SIDE_PADDING = DimensionsPatches.IsNexus9 ? 120 : (DeviceUtils.IsTablet ? 75 : 30);
        public static readonly int BOTTOM_PADDING = 10;

        public static readonly int BUTTON_PADDING = 10;

        public static readonly int CONTEXT_MENU_HEADER_PADDING = 15;

        public const int STANDARD_CHANNEL_INFO_PADDING = 24;

        public static readonly int LIKEABLE_TITLE_PADDING_RIGHT = 2;

        public static readonly int LOGIN_BOTTOM_PADDING = 20;


        public static readonly int LOGIN_SIDE_PADDING = 25;

        public static readonly int SIDE_PADDING = 15;

        public static readonly int TOP_PADDING = 10;
    }
}
