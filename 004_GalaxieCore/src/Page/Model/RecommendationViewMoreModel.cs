/*
 * Shows a channel list supplied by the caller instead of fetching one. This is the full
 * recommendation list reached through "View All". LoadChannels passes the list straight to
 * UpdateChannelList. Resume leaves the loading status as it is, because the override is empty.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using Communication.Galaxie.Model;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.List;
using Galaxie.Core.Page.Model.Player;
using Galaxie.Core.Resources;
using Galaxie.Core.Service;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Channel = Galaxie.Core.Data.Model.Channel;
using PaginatedList = Galaxie.Core.Data.Model.PaginatedList;

namespace Galaxie.Core.Page.Model
{
    public class RecommendationViewMoreModel : CategoryModel
    {
        public const string ID = "RecommendationViewMore";

        public RecommendationViewMoreModel(IUIThreadQueue uiThread, IRemoteQuery remoteQuery,
            IAlertMessage alertMessage, IPlayerTuner playerTuner, IPlayerCommands playerCommands,
            PopupMenuBuilder popupMenuBuilder)
            : base(uiThread, remoteQuery, alertMessage, playerTuner, playerCommands, popupMenuBuilder)
        {
        }

        public virtual void LoadChannels(IList<Channel> channels)
        {
            UpdateChannelList(channels.ToImmutableList());
        }

        /// <summary>
        /// No remote request; the channels come only from LoadChannels.
        /// </summary>
        protected override Promise<PaginatedList, Error> CreateRequestPromise()
        {
            return null;
        }

        protected override void SetLoadingStatusOnResume()
        {
        }
    }
}
