/*
 * Holds a device flag that must be set through InitIsNexus9 before IsNexus9 is read. Reading it
 * earlier throws InvalidOperationException from the empty nullable.
 */
using Stingray.UI.Utils;

namespace Galaxie.Core.Constant.UI
{
    [IgnoreReordering]
    public static class DimensionsPatches
    {
        private static bool? _isNexus9;

        public static bool IsNexus9
        {
            get
            {
                return _isNexus9.Value;
            }
        }

        public static void InitIsNexus9(bool value)
        {
            _isNexus9 = value;
        }
    }
}
