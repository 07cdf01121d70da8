/*
 * Fixed margin sizes shared across layouts. None of them depends on DeviceUtils.IsTablet, and
 * BUTTON_MARGIN equals LARGE_MARGIN at 30.
 */
using Stingray.UI.Device;
using Stingray.UI.Utils;

namespace Galaxie.Core.Constant.UI
{
    [IgnoreReordering]
    public static class MarginDimensions
    {
        public static readonly int BUTTON_MARGIN = 30;

        public static readonly int LARGE_MARGIN = 30;
        public static readonly int MEDIUM_MARGIN = 20;
        public static readonly int SEARCH_RESULT_MARGIN = 45;
        public static readonly int SMALL_MARGIN = 10;
        public static readonly int XSMALL_MARGIN = 5;
    }
}
