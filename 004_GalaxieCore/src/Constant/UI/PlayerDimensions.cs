/*
 * Sizes for the player and the tablet logo; MiniPlayerHeight is the only member chosen by device.
 */
using Stingray.UI.Device;
using Stingray.UI.Utils;

namespace Galaxie.Core.Constant.UI
{
    public static class PlayerDimensions
    {
        public const int HEADER_MINIMIZE_MAXIMIZE_IMAGE_SIZE = 23;

        public const int MINI_PLAYER_PHONE_SIZE = 44; //DP

        public const int MINI_PLAYER_TABLET_SIZE = 130; //DP

        public const int MINI_PLAYER_TABLET_UNUSED_SPACE_MAXIMIZED = 50; //DP

        public const int PLAYER_MINIMIZED_COVER_SIZE = 100; //DP

        /// <summary>
        /// Evaluated on every read, not at type initialisation: 130 on a tablet, 44 on a phone.
        /// </summary>
        public static int MiniPlayerHeight
        {
            get
            {
                return DeviceUtils.IsTablet ? MINI_PLAYER_TABLET_SIZE : MINI_PLAYER_PHONE_SIZE;
            }
        }

        /// <summary>
        /// These TABLET_LOGO values are plain numbers and are not switched on DeviceUtils.IsTablet
        /// here.
        /// </summary>
        public static readonly int TABLET_LOGO_BOTTOM_PADDING = 5;

        public static readonly int TABLET_LOGO_HEIGHT = 52;

        public static readonly int TABLET_LOGO_PADDING = 20;

        public static readonly int TABLET_LOGO_WIDTH = 126;
    }
}
