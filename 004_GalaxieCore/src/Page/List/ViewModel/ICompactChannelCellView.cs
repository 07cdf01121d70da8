/*
 * Channel cell view with a label, a settable theme and an update method that takes a whole Channel
 * to set the channel text.
 */
using Galaxie.Core.Constant;
using Galaxie.Core.Data.Model;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.List.ViewModel
{
	public interface ICompactChannelCellView : ICrossCellWithAccessoryViewHolder
	{
		ITextElement ChannelLabel { get; }

		CellTheme Theme { get; set; }

		void UpdateChannelAttributedText(Channel channel);
	}
}
