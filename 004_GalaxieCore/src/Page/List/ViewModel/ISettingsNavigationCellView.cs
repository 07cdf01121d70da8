/*
 * Settings navigation row exposing an accessory image, its container, an icon and a title.
 */
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.List.ViewModel
{
	public interface ISettingsNavigationCellView : ICellViewHolder
	{
		IImageElement AccessoryButton { get; }

		IUIElementContainer Container { get; }

		IImageElement Icon { get; }

		ITextElement ItemTitle { get; }
	}
}
