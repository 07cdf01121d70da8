/*
 * Returns menu sizes, a tablet value or a smaller phone value, by checking DeviceUtils.IsTablet
 * again on each call.
 */
using Stingray.UI.Device;

namespace Galaxie.Core.Constant.UI;

public static class StyleMainMenus
{
	public static int DescriptionFontSize()
	{
		if (DeviceUtils.IsTablet)           return 20;
		return 14;
	}

	/// <summary>
	/// Read together with MainMenuTopPadding and TitleFontSize when ListElementStyles works out the
	/// submenu top padding.
	/// </summary>
	public static int MainMenuCellHeight()
	{
		if (DeviceUtils.IsTablet) return 150;
		return 85;
	}

	public static int MainMenuTopPadding()
	{
		if (DeviceUtils.IsTablet) return 80;
		return 40;
	}

	public static int SubMenuCellHeight()
	{
		if (DeviceUtils.IsTablet) return 100;
		return 85;
	}

	public static int TitleFontSize()
	{
		if (DeviceUtils.IsTablet) return 60;
		return 34;
	}
}
