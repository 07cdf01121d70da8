/*
 * Supplies layout sizes and picks phone or tablet values from DeviceUtils.IsTablet. Static
 * readonly fields are fixed at the first use of the class, while the properties and Get methods
 * recompute on every call and follow the current DefaultStyles.ScreenShorterSide. The Ns methods
 * build a grid from CoreUIConstants.BUSINESS_HOME_PAGE_COLUMN_COUNT: padding first, then item
 * width, then height and full-screen width.
 */
using Stingray.UI.Device;
using Stingray.UI.Utils;
using System;

namespace Galaxie.Core.Constant.UI
{
    [IgnoreReordering]
    public static class Dimensions
    {
        public static readonly int BUTTON_SMALL_CORNER_RADIUS = 3;
        public static readonly int BUTTON_STANDARD_CORNER_RADIUS = DeviceUtils.IsTablet ? 25 : 21;

        public static readonly int BUTTON_STANDARD_HEIGHT = DeviceUtils.IsTablet ? 50 : 42;
        public static readonly int CONTEXT_MENU_WIDTH = 400;
        public static readonly int EDIT_TEXT_HEIGHT = DeviceUtils.IsTablet ? 45 : 40;
        public const int TRACK_INFO_HEIGHT = 78;
        public const float LIST_VIEW_WIDTH_PERCENT = 0.8f;

        private const int LIST_ITEM_VIBE_NAVIGATION_NOT_TABLET_HEIGHT = 51;
        private const int LIST_ITEM_VIBE_NAVIGATION_TABLET_HEIGHT = 61;

        public static readonly float HOME_TABLET_SECTION_SCALE = 1.2f;

        public static readonly float LOGIN_WIDTH_PERCENTAGE = DeviceUtils.IsTablet ? 0.7f : 1f;
        /// <summary>
        /// Depends on LOGIN_WIDTH_PERCENTAGE being set first, because static initialisers run in
        /// textual order. A tablet gives 0.7 × 0.85 = 0.595 and a phone gives 1.
        /// </summary>
        public static readonly float LOGIN_ELEMENT_SMALL_WIDTH_PERCENTAGE = LOGIN_WIDTH_PERCENTAGE * (DeviceUtils.IsTablet ? 0.85f : 1f);

        public const float SPLASH_LOGO_WIDTH_PERCENT = 0.7f;

        public static readonly int PLAYER_CONTROLS_HEIGHT_DP = DeviceUtils.IsTablet ? 70 : 50;
        public static readonly int SECTION_TEXT_HEIGHT = 56;

        public static int ListItemChannelHeightDp
        {
            get
            {
                return DeviceUtils.IsTablet ? 120 : 91;
            }
        }

        public static int ListItemVibeNavigationHeightDp
        {
            get
            {
                return DeviceUtils.IsTablet ? LIST_ITEM_VIBE_NAVIGATION_TABLET_HEIGHT : LIST_ITEM_VIBE_NAVIGATION_NOT_TABLET_HEIGHT;
            }
        }

        public static int GetHomePaddingItems()
        {
            // Takes 15% of the item width and drops the fraction: a tablet width of 180 gives 27,
            // and a phone width of 144 gives 21.
            return (int)(GetHomeSectionItemWidth() * 0.15f);
        }

        public static int GetHomeSectionItemHeight()
        {
            // Height is the width plus 52, with the 52 scaled by 1.2 on tablets. A tablet gives
            // 180 + 62 = 242. A phone with a shorter side of 400 gives 144 + 52 = 196.
            return GetHomeSectionItemWidth() + (int)((DeviceUtils.IsTablet ? HOME_TABLET_SECTION_SCALE : 1f) * 52f);
        }

        public static int GetHomeSectionItemWidth()
        {
            return (int)(DeviceUtils.IsTablet ? (int)(150f * HOME_TABLET_SECTION_SCALE) : DefaultStyles.ScreenShorterSide * 0.36f);
        }

        public static int GetNsFullScreenHomeSectionItemWidth()
        {
            return (2 * GetNsHomeSectionItemWidth()) + GetNsHomePaddingItems();
        }

        public static int GetNsHomePaddingItems()
        {
            return (int)Math.Round(DefaultStyles.ScreenShorterSide * (DeviceUtils.IsTablet ? 0.03f : 0.05f));
        }

        public static int GetNsHomeSectionItemHeight()
        {
            return GetNsHomeSectionItemWidth() + 65;
        }

        public static int GetNsHomeSectionItemWidth()
        {
            // Subtracts one padding for each of the columns + 1 gaps, counting both edges, then
            // divides with integer truncation. A phone side of 400 with padding 20 gives (400 −
            // 60) / 2 = 170. A tablet side of 800 with padding 24 gives (800 − 120) / 4 = 170.
            return (DefaultStyles.ScreenShorterSide - (GetNsHomePaddingItems() * (CoreUIConstants.BUSINESS_HOME_PAGE_COLUMN_COUNT + 1))) / CoreUIConstants.BUSINESS_HOME_PAGE_COLUMN_COUNT;
        }
    }
}
