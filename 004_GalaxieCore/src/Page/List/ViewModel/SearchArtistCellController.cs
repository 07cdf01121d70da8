/*
 * Drives a search result cell for an artist. The binding source is the model's compact artist, and
 * a change to its name or like status rebuilds the view's attributed text. Both the accessory and
 * a tap on the whole container go to OnAccessoryElementClick, which passes the full Artist behind
 * the compact model to AccessoryElementAction along with the popup anchor.
 */
using System.ComponentModel;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Model.Simple;
using Galaxie.Core.Page.List.Model;
using Galaxie.Core.Page.View.Cells;
using Stingray.UI.Graphic;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.List.ViewModel
{
    public class SearchArtistCellController : CrossCellWithAccessoryController<Artist>
    {
        #region -----  Module - Fields -----

        private readonly ISearchArtistCellView searchArtistCellView = new SearchArtistCellView();

        #endregion


        #region -----  Module - Methods -----

        protected override void Dispose(bool disposing)
        {
            // Releases the caller's delegate before base disposal.
            AccessoryElementAction = null;

            base.Dispose(disposing);
        }

        #endregion

        
        #region -----  Local - Properties -----
        
        protected override   ICrossCellWithAccessoryViewHolder CrossCellViewHolder => searchArtistCellView;

        private ArtistCellModel ArtistCellModel      => (ArtistCellModel)CellModel;

        #endregion


        #region -----  Local - Methods -----

        protected override void DoBinding(Stingray.UI.Utils.Binding bindingView)
        {
            bindingView.Bind<ArtistCompactModel>(m => m.Name,         UpdateArtist);
            // Both properties share one parameterless handler that redraws from the whole compact
            // artist.
            bindingView.Bind<ArtistCompactModel>(m => m.LikeStatus,   UpdateArtist);
        }

        protected override void OnAccessoryElementClick()
        {
            // Nothing happens when the cell model or compact artist is null, or when its extension
            // isn't an Artist.
            if (ArtistCellModel?.CompactArtist?.DataModelExtension is Artist artist)
            {
                AccessoryElementAction?.Invoke(artist, CrossCellViewHolder.PopupMenuAnchor.ToAnchor());
            }
        }

        protected override void OnCellCreated()
        {
            base.OnCellCreated();
            // Tapping anywhere on the container opens the same accessory action as the accessory
            // itself.
            searchArtistCellView.Container.SetClickAction(OnAccessoryElementClick, true);
        }

        protected override void SetBindingSource(INotifyPropertyChanged source)
        {
            // When the current source is already this compact artist, it is cleared first, so the
            // assignment below goes from null to the model instead of repeating the same
            // reference. The source parameter is unused.
            if (Binding.BindingSource is ArtistCompactModel artistCompactModel && artistCompactModel == ArtistCellModel.CompactArtist)
            {
                Binding.BindingSource = null;
            }

            Binding.BindingSource = ArtistCellModel.CompactArtist;
        }
        
        private void UpdateArtist()
        {
            searchArtistCellView.UpdateArtistAttributedText(ArtistCellModel.CompactArtist);
        }

        #endregion
    }
}
