/*
 * Cell view holder exposing one button element for a list row.
 */
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.List.ViewModel
{
	public interface IButtonCellView : ICellViewHolder
	{
		IButtonElement ButtonElement { get; }
	}
}
