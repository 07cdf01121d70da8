/*
 * Base model for this layer, passing the UI thread queue to the view-model base.
 */
using Stingray.UI.ViewModel;
using Stingray.UI.Threading;

namespace Galaxie.Core.Data.Model
{
    public class GalaxieModel: Stingray.UI.ViewModel.Model
    {
        internal GalaxieModel(IUIThreadQueue uiThread): base(uiThread)
        {
        }
    }
}
