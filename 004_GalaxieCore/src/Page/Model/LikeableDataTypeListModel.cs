/*
 * Loads the user's liked or disliked artists or tracks from the favorite manager as a paginated
 * list. It inherits cell building and matching from LikeablePaginatedListModel, so it only
 * supplies the request. The request is narrowed to one channel only when a Channel with a
 * non-empty id is set.
 */
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Model.Simple;
using Galaxie.Core.Service;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using PaginatedList = Galaxie.Core.Data.Model.PaginatedList;

namespace Galaxie.Core.Page.Model
{
  public class LikeableDataTypeListModel : LikeablePaginatedListModel
  {
    #region Constructor

    public LikeableDataTypeListModel(IUIThreadQueue uiThread, IFavoriteManager favoriteManager, IFeatureSet featureSet, IRemoteQuery remoteQuery, IAlertMessage alertMessage, PopupMenuBuilder popupMenuBuilder, 
                                     ICompactModelFactory compactModelFactory) : base(uiThread, featureSet, remoteQuery, alertMessage, popupMenuBuilder, compactModelFactory)
    {
      this.favoriteManager = InstanceHolder.Hold(favoriteManager);
    }

    #endregion

    #region Protected properties

    /// <summary>
    /// True makes the base model show Loading and send a new request on every resume, even when a
    /// request already exists.
    /// </summary>
    protected override bool AlwaysLoadOnResume { get; } = true;

    protected override bool ReleasePaginatedList => false;

    #endregion

    #region Protected methods

    protected override Promise<PaginatedList, Error> CreateRequestPromise()
    {
      // A null Channel, or one whose id is null or empty, asks for favorites without a channel;
      // otherwise the channel id is passed as an extra argument.
      return string.IsNullOrEmpty(Channel?.Id)
              ? favoriteManager.GetFavorites(RetrieveLikeableType(), ListLikeStatus)
              : favoriteManager.GetFavorites(RetrieveLikeableType(), ListLikeStatus, Channel.Id);
    }

    #endregion

    #region Private fields

    private readonly IFavoriteManager favoriteManager;

    #endregion
  }
}
