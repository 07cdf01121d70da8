/*
 * Filter cell view exposing an expand image, the filter text and a settable theme.
 */
using Galaxie.Core.Constant;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.List.ViewModel
{
	public interface IChannelFilterCellView : ICellViewHolder
	{
		IImageElement ExpandImage { get; }
		ITextElement FilterText { get; }

		CellTheme Theme { get; set; }
	}
}
