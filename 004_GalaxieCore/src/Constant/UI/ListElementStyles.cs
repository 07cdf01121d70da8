/*
 * Caches the submenu list style. Its top padding comes from StyleMainMenus, so it keeps the device
 * values in effect when it is first read.
 */
using Stingray.UI.Widget.Style;

namespace Galaxie.Core.Constant.UI;

public static class ListElementStyles
{
	private static ListElementStyle _subMenuListStyle;

	public static ListElementStyle SubMenuListStyle
	{
		get => _subMenuListStyle ??= CreateSubMenuListStyle();
	}

	private static ListElementStyle CreateSubMenuListStyle()
	{
		return new ListElementStyle
		{
			PaddingTop = StyleMainMenus.MainMenuTopPadding() -
						 (StyleMainMenus.MainMenuCellHeight() - StyleMainMenus.TitleFontSize()) / 2,
			AddSeparator = false
		};
	}
}
