/*
 * Radio cell with an accessory, exposing container, cover and description, a settable theme, and
 * an update that takes a whole RadioChannel.
 */
using Galaxie.Core.Constant;
using Galaxie.Core.Data.Model;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.List.ViewModel
{
	public interface IRadioCellView : ICrossCellWithAccessoryViewHolder
	{
		IUIElement Container { get; }

		IImageElement Cover { get; }

		ITextElement DescriptionLabel { get; }

		CellTheme Theme { get; set; }

		void UpdateRadioChannel(RadioChannel radioChannel);
	}
}
