/*
 * Loads the channels of one channel list page by page, using CategoryId as the list id in the
 * remote query. Everything else about the list is inherited from CategoryModel.
 */
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Model.Player;
using Galaxie.Core.Service;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Communication.Galaxie.Model;
using PaginatedList = Galaxie.Core.Data.Model.PaginatedList;

namespace Galaxie.Core.Page.Model
{
  public class PaginatedChannelListModel : CategoryModel
  {
    #region Constructor

    public PaginatedChannelListModel(IUIThreadQueue uiThread, IRemoteQuery remoteQuery, IAlertMessage alertMessage, IPlayerTuner playerTuner, IPlayerCommands playerCommands,
                                     PopupMenuBuilder popupMenuBuilder) : base(uiThread, remoteQuery, alertMessage, playerTuner, playerCommands, popupMenuBuilder)
    {
    }

    #endregion

    #region Protected methods

    protected override Promise<PaginatedList, Error> CreateRequestPromise()
    {
      return RemoteQuery.GetChannelsByChannelListId(CategoryId);
    }

    #endregion
  }
}
