/*
 * Channel category list for search results, with its category ID fixed to "SearchAllChannelList"
 * and its page request taken from a delegate the owner assigns. All other list and player
 * behaviour comes from CategoryModel.
 */
using System;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Service;
using Galaxie.Core.Page.Model.Player;
using Stingray.UI.Threading;
using Stingray.UI.Utils;

namespace Galaxie.Core.Page.Model
{
    public class SearchAllChannelListModel : CategoryModel
    {
        public const string ID = "SearchAllChannelList";

        public SearchAllChannelListModel(
            IUIThreadQueue uiThread,
            IRemoteQuery remoteQuery,
            IAlertMessage alertMessage,
            IPlayerTuner playerTuner,
            IPlayerCommands playerCommands,
            PopupMenuBuilder popupMenuBuilder) :
            base(uiThread, remoteQuery, alertMessage, playerTuner, playerCommands, popupMenuBuilder)
        {
            CategoryId = ID;
        }

        /// <summary>
        /// Assigned by the owner to fetch each page.
        /// </summary>
        public Func<Promise<PaginatedList, Communication.Galaxie.Model.Error>> GetListAction { get; set; }

        protected override Promise<PaginatedList, Communication.Galaxie.Model.Error> CreateRequestPromise()
        {
            // If GetListAction is unset, this returns null instead of throwing.
            return GetListAction?.Invoke();
        }
    }
}
