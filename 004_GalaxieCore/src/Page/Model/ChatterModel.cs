/*
 * Lets callers switch the page's loading indicator on and off by setting Status directly.
 */
using Galaxie.Core.Data.Model;
using Stingray.UI.Threading;

namespace Galaxie.Core.Page.Model
{
    public class ChatterModel : LoadModel
    {
        public ChatterModel(IUIThreadQueue uiThread) :
            base(uiThread)
        {
        }


        public void StartLoadingFeedback() => Status = LoadingStatus.Loading;

        public void StopLoadingFeedback() => Status = LoadingStatus.Done;
    }
}
