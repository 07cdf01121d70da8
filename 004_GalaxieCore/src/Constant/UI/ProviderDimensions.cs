/*
 * Provider container and logo sizes. The container is 213 by 120 on tablets and 160 by 90 on
 * phones, both close to a 16:9 ratio.
 */
using Stingray.UI.Device;
using Stingray.UI.Utils;

namespace Galaxie.Core.Constant.UI
{
    [IgnoreReordering]
    public static class ProviderDimensions
    {
        public static readonly int CONTAINER_HEIGHT = 44;
        public static readonly int LOGO_HEIGHT = 25;
        public static readonly int PROVIDER_CONTAINER_HEIGHT = DeviceUtils.IsTablet ? 120 : 90;
        public static readonly int PROVIDER_CONTAINER_WIDTH = DeviceUtils.IsTablet ? 213 : 160;
    }
}
