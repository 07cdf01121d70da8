/*
 * Search result cell for an artist that updates its text from an ArtistCompactModel.
 */
using Galaxie.Core.Page.Model.Simple;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.List.ViewModel
{
	public interface ISearchArtistCellView : ICrossCellWithAccessoryViewHolder
	{
		IUIElement Container { get; }

		void UpdateArtistAttributedText(ArtistCompactModel artist);
	}
}
