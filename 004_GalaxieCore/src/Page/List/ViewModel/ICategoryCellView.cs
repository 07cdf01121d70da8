/*
 * Defines the two category cell styles and a category cell that exposes its title text.
 */
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.List.ViewModel
{
	public enum CategoryCellStyle
	{
		ChannelInfoStyle,
		MainMenuStyle
	}

	public interface ICategoryCellView : ICellViewHolder
	{
		ITextElement Title { get; }
	}
}
