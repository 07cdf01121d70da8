/*
 * Lists every standard channel; everything else comes from CategoryModel, which receives the same
 * dependencies unchanged.
 */
using Communication.Galaxie.Model;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Service;
using Galaxie.Core.Page.Model.Player;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using PaginatedList = Galaxie.Core.Data.Model.PaginatedList;

namespace Galaxie.Core.Page.Model
{
    public class AllStandardChannelsModel : CategoryModel
    {
        public AllStandardChannelsModel(IUIThreadQueue uiThread, IRemoteQuery remoteQuery, IAlertMessage alertMessage, IPlayerTuner playerTuner, IPlayerCommands playerCommands, PopupMenuBuilder popupMenuBuilder) : base(uiThread, remoteQuery, alertMessage, playerTuner, playerCommands, popupMenuBuilder)
        {
        }

        /// <summary>
        /// Supplies the base model's request: the full standard-channel list from RemoteQuery, as a
        /// promise of a paginated list or an error.
        /// </summary>
        protected override Promise<PaginatedList, Error> CreateRequestPromise()
        {
            return RemoteQuery.GetAllStandardChannels();
        }
    }
}
