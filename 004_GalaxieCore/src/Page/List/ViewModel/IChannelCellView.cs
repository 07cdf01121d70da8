/*
 * Extends the compact channel cell with a badge icon, a cover image and description text.
 */
using Galaxie.Core.Constant;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.List.ViewModel
{
	public interface IChannelCellView : ICompactChannelCellView
	{
		IImageElement BadgeIcon { get; }

		IImageElement Cover { get; }

		ITextElement DescriptionLabel { get; }
	}
}
