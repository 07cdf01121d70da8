/*
 * Settings row exposing an icon, a title and a toggle element.
 */
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.List.ViewModel
{
	public interface ISettingsCheckboxCellView : ICellViewHolder
	{
		IImageElement Icon { get; }

		ITextElement ItemTitle { get; }

		IToggleElement ToggleView { get; }
	}
}
