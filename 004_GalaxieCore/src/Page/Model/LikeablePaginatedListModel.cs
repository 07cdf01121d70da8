/*
 * Base for lists of liked artists or tracks. ItemDataType picks which of the two shapes each
 * response item takes, both when cell models are built and when the base PaginatedListModel
 * matches incoming data against existing cells. Derived classes supply only the request promise.
 * Popup menus for artists and tracks are built with the current Channel and with VIP and vibes
 * flags read from the feature set at the moment of the call.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using Communication.Galaxie;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.List.Model;
using Galaxie.Core.Page.Model.Simple;
using Galaxie.Core.Service;
using Stingray.UI.Menu;
using Stingray.UI.Threading;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Model
{
  public abstract class LikeablePaginatedListModel : PaginatedListModel<ICellModel>
  {
    #region Constructor

    protected LikeablePaginatedListModel(IUIThreadQueue uiThread, IFeatureSet featureSet, IRemoteQuery remoteQuery, IAlertMessage alertMessage, PopupMenuBuilder popupMenuBuilder,
                                         ICompactModelFactory compactModelFactory) : base(uiThread, remoteQuery, alertMessage)
    {
      FeatureSet = InstanceHolder.Hold(featureSet);
      CompactModelFactory = InstanceHolder.Hold(compactModelFactory);
      this.popupMenuBuilder = InstanceHolder.Hold(popupMenuBuilder);
    }

    #endregion

    #region Protected properties

    protected ICompactModelFactory CompactModelFactory { get; }

    protected IFeatureSet FeatureSet { get; }

    #endregion

    #region Public properties

    public Channel Channel { get; set; }

    /// <summary>
    /// Must be set before a response arrives, because it decides how CreateCellModel casts items
    /// and which LikeableType RetrieveLikeableType reports.
    /// </summary>
    public DataType ItemDataType { get; set; }

    public LikeStatus ListLikeStatus { get; set; }

    #endregion

    #region Public methods

    public virtual IList<PopupMenuItem> OnShowArtistOptions(Artist artist)
    {
      return popupMenuBuilder.GetArtistInfoMenuOptions(artist, PopupMenuBuilder.MakePopupBuilderOptions(CanSeeVIPFeatures(), CanSeeVibesFeatures()), Channel);
    }

    public virtual IList<PopupMenuItem> OnShowTrackOptions(ITrack track)
    {
      return popupMenuBuilder.GetTrackInfoMenuOptions(track, PopupMenuBuilder.MakePopupBuilderOptions(CanSeeVIPFeatures(), CanSeeVibesFeatures()), Channel);
    }

    /// <summary>
    /// Check if the user has the permission to see premium contents.
    /// </summary>
    /// <returns>True if he can access premium contents</returns>
    public bool CanSeeVIPFeatures()
    {
      return FeatureSet.CanShowVIPFeatures;
    }

    #endregion

    #region Protected methods

    /// <summary>
    /// Artists are matched by name and tracks by id. A cell of the other type, or an ItemDataType
    /// other than Artist or Track, falls through to keepIfNotSameCellModelType. A matching cell
    /// type paired with null data or data of the wrong type gives false.
    /// </summary>
    protected override bool CellModelDataIsTheSameAsData(object data, IListItemData cellModel, bool keepIfNotSameCellModelType)
    {
      switch(ItemDataType)
      {
        case DataType.Artist:
          Artist artist = data as Artist;
          ArtistCellModel artistCellModel = cellModel as ArtistCellModel;
          if(artistCellModel != null)
          {
            return artist != null && artist.Name == artistCellModel.CompactArtist.Name;
          }
          break;

        case DataType.Track:
          Track track = data as Track;
          TrackCellModel trackCellModel = cellModel as TrackCellModel;
          if(trackCellModel != null)
          {
            return track != null && track.Id == trackCellModel.Id;
          }

          break;
      }

      return keepIfNotSameCellModelType;
    }

    /// <summary>
    /// The casts are unchecked, so an item that is not an Artist or an ITrack for the current
    /// ItemDataType throws InvalidCastException. Artists are wrapped in a compact model taken from
    /// the factory, while tracks are stored on the cell as they are.
    /// </summary>
    protected override IListItemData CreateCellModel(object responseItem)
    {
      switch(ItemDataType)
      {
        case DataType.Artist:
          Artist artist = (Artist)responseItem;
          ArtistCompactModel artistModel = CompactModelFactory.Create<ArtistCompactModel>();
          artistModel.DataModelExtension = artist;
          return new ArtistCellModel
          {
            ItemType = (int)ListItemType.Artist,
            CompactArtist = artistModel
          };
        case DataType.Track:
          return new TrackCellModel
          {
            ItemType = (int)ListItemType.Track,
            Track = (ITrack)responseItem
          };
      }
      // Any other data type yields no cell model.
      return null;
    }

    protected override IList GetResponseList(IImmutableList<PaginatedListItem> responsePaginatedList)
    {
      // Each item's Data is cast to ILikeable, so an item that is not likeable throws. The
      // resulting list is what the base UpdateList turns into cell models.
      return responsePaginatedList.Select(pli => (ILikeable)pli.Data).ToList();
    }

    protected LikeableType RetrieveLikeableType()
    {
      // Any value other than Artist, including an unset one, is requested as Track.
      return ItemDataType == DataType.Artist ? LikeableType.Artist : LikeableType.Track;
    }

    #endregion

    #region Private methods

    /// <summary>
    /// Check if the user has the permission to see vibes features.
    /// </summary>
    /// <returns>True if he can access vibes features</returns>
    private bool CanSeeVibesFeatures()
    {
      return FeatureSet.CanShowVibesFeatures;
    }

    #endregion

    #region Private fields

    private readonly PopupMenuBuilder popupMenuBuilder;

    #endregion
  }
}
