/*
 * Drives one artist row. It binds the name and like status of the cell model's compact artist to
 * the view. A tap on the accessory and a tap on the view's container both reach the same handler,
 * which passes the artist and the popup menu anchor to AccessoryElementAction, set by whoever owns
 * the controller.
 */
using System.ComponentModel;
using Galaxie.Core.Constant;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.List.Model;
using Galaxie.Core.Page.Model.Simple;
using Galaxie.Core.Page.View.Cells;
using Stingray.UI.Menu;
using Stingray.UI.Utils;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.List.ViewModel;

public class ArtistCellController : CrossCellWithAccessoryController<Artist>
{
    private readonly IArtistCellView artistCellView = new ArtistCellView();
    private CellTheme theme;

    public CellTheme Theme
    {
        get => theme;
        set
        {
            theme = value;
            artistCellView.Theme = theme;
        }
    }

    protected override ICrossCellWithAccessoryViewHolder CrossCellViewHolder => artistCellView;

    protected override void DoBinding(Binding bindingView)
    {
        bindingView.Bind<ArtistCompactModel, string>(tcvm => tcvm.Name, artistCellView.UpdateArtistName);
        bindingView.Bind<ArtistCompactModel, Communication.Galaxie.LikeStatus?>(tcvm => tcvm.LikeStatus, artistCellView.UpdateArtistLikeStatus); 
    }

    protected override void OnAccessoryElementClick()
    {
        // The compact artist's DataModelExtension is cast back to Artist, so it must hold an
        // Artist for the click to go through.
        AccessoryElementAction((Artist)ArtistCellModel.CompactArtist.DataModelExtension, CrossCellViewHolder.PopupMenuAnchor.ToAnchor());
    }

    protected override void OnCellCreated()
    {
        base.OnCellCreated();
        // base.OnCellCreated has already subscribed the accessory event, so this container click
        // is a second path into the same handler.
        artistCellView.Container.SetClickAction(OnAccessoryElementClick, true);
    }

    protected override void SetBindingSource(INotifyPropertyChanged source)
    {
        // The source argument is not used. The bindings read the compact artist held by the
        // current cell model.
        Binding.BindingSource = ArtistCellModel.CompactArtist;
    }

    private ArtistCellModel ArtistCellModel => (ArtistCellModel)CellModel;
}
