/*
 * Paginated result list for "View All" search results. Its data is whatever list the caller put in
 * ViewAllList, which CreateRequestPromise wraps in an already fulfilled promise, so no remote
 * query is made.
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
    public class SearchAllResultListModel : LikeablePaginatedListModel
    {
        public SearchAllResultListModel(IUIThreadQueue uiThread, IFeatureSet featureSet, IRemoteQuery remoteQuery,
            IAlertMessage alertMessage, PopupMenuBuilder popupMenuBuilder, ICompactModelFactory compactModelFactory) : base(uiThread, featureSet, remoteQuery, alertMessage, popupMenuBuilder, compactModelFactory)
        {
        }
        public PaginatedList ViewAllList { get; set; }

        protected override Promise<PaginatedList, Error> CreateRequestPromise()
        {
            // Fulfilled at once with the current ViewAllList value, so ViewAllList must be set
            // before the request is created.
            var promise = new Promise<PaginatedList, Error>();
            promise.Fulfill(ViewAllList);
            return promise;
        }
    }
}
