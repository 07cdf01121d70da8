/*
 * Search header cell exposing an accessory image, a header icon, header text and view-all text.
 */
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.List.ViewModel
{
	public interface ISearchHeaderCellView : ICellViewHolder
	{
		IImageElement AccessoryButton { get; }

		IImageElement HeaderIcon { get; }

		ITextElement HeaderLabel { get; }

		ITextElement ViewAllLabel { get; }
	}
}
