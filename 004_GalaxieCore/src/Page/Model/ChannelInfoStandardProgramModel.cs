/*
 * A channel-info page section that reuses HistoryDetailModel's paged list behaviour. It fills the
 * list with the current channel's program history.
 */
using Communication.Galaxie.Model;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Model.Simple;
using Galaxie.Core.Service;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using PaginatedList = Galaxie.Core.Data.Model.PaginatedList;

namespace Galaxie.Core.Page.Model
{
    public class ChannelInfoStandardProgramModel : HistoryDetailModel, IChannelInfoPageController
    {
        public ChannelInfoStandardProgramModel(IUIThreadQueue uiThread, IFeatureSet featureSet,
                IRemoteQuery remoteQuery, IAlertMessage alertMessage,
                PopupMenuBuilder popupMenuBuilder, ICompactModelFactory compactModelFactory)
                    :base(uiThread, featureSet, remoteQuery, alertMessage, popupMenuBuilder, compactModelFactory)
        {
        }

        protected override Promise<PaginatedList, Error> CreateRequestPromise()
        {
            // Channel is dereferenced without a null check, so it must be assigned before the base
            // model requests the list.
            return RemoteQuery.GetChannelHistory(Channel.Id);
        }
    }
}
