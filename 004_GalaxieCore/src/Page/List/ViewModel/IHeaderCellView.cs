/*
 * Header cell view exposing its element container and header label.
 */
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.List.ViewModel
{
	public interface IHeaderCellView : ICellViewHolder
	{
		IUIElementContainer Container { get; }
		ITextElement HeaderLabel { get; }
	}
}
