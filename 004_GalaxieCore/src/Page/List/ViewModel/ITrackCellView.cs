/*
 * Track cell view with an accessory whose update methods each receive the old and new value of the
 * album, artist name, like statuses or track title.
 */
using Galaxie.Core.Constant;
using Galaxie.Core.Data.Model;
using Stingray.UI.Widget;
using Communication.Galaxie;

namespace Galaxie.Core.Page.List.ViewModel
{
	public interface ITrackCellView : ICrossCellWithAccessoryViewHolder
	{
		IUIElement Container { get; }

		/// <summary>
		/// Settable, so the accessory item can be shown or hidden per row.
		/// </summary>
		bool IsAccessoryItemVisible { get; set; }

		CellTheme Theme { get; set; }

		void UpdateAlbum(Album oldValue, Album newValue);

		/// <summary>
		/// Artist and track like statuses are updated separately, each with nullable old and new
		/// values.
		/// </summary>
		void UpdateArtistLikeStatus(LikeStatus? oldValue, LikeStatus? newValue);

		void UpdateArtistName(string oldValue, string newValue);

		void UpdateTrackLikeStatus(LikeStatus? oldValue, LikeStatus? newValue);

		void UpdateTrackTitle(string oldValue, string newValue);
	}
}
