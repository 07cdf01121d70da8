/*
 * Artist cell view with an accessory whose update methods receive both the old and the new value
 * of the like status and the name.
 */
using Galaxie.Core.Constant;
using Stingray.UI.Widget;
using Communication.Galaxie;

namespace Galaxie.Core.Page.List.ViewModel
{
	public interface IArtistCellView : ICrossCellWithAccessoryViewHolder
	{
		IUIElement Container { get; }

		CellTheme Theme { get; set; }

		void UpdateArtistLikeStatus(LikeStatus? oldValue, LikeStatus? newValue);

		void UpdateArtistName(string oldValue, string newValue);
	}
}
