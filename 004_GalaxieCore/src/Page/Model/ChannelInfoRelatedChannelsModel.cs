/*
 * A channel-info page section that reuses CategoryModel's paged list loading for a channel's
 * related channels. It only changes which remote request feeds the list.
 */
using Communication.Galaxie.Model;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Model.Player;
using Galaxie.Core.Service;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Channel = Galaxie.Core.Data.Model.Channel;
using PaginatedList = Galaxie.Core.Data.Model.PaginatedList;

namespace Galaxie.Core.Page.Model
{
    public class ChannelInfoRelatedChannelsModel : CategoryModel, IChannelInfoPageController
    {
        public ChannelInfoRelatedChannelsModel(
            IUIThreadQueue uiThread,
            IRemoteQuery remoteQuery,
            IAlertMessage alertMessage,
            IPlayerTuner playerTuner,
            IPlayerCommands playerCommands,
            PopupMenuBuilder popupMenuBuilder) :
            base(uiThread, remoteQuery, alertMessage, playerTuner,
                playerCommands, popupMenuBuilder)
        {
        }

        /// <summary>
        /// Must be set before the base model asks for a request, or the request is built with a
        /// null id.
        /// </summary>
        public Channel Channel { get; set; }

        protected override Promise<PaginatedList, Error> CreateRequestPromise()
        {
            // Channel?.Id turns a missing channel into a null id rather than an exception.
            return RemoteQuery.GetRelatedChannels(Channel?.Id);
        }
    }
}
