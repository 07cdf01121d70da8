/*
 * Defines a model with no members of its own and a controller for the app setup page. The
 * controller refuses back presses, hides the shared navigation header on resume and plays the
 * background video instead of the default background.
 */
using Galaxie.Core.Command;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Data;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Features;
using Galaxie.Core.Page.DeepLink;
using Stingray.UI.Behavior;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller
{
	public class AppSetupModel
		: Data.Model.GalaxieModel
	{
		public AppSetupModel(Stingray.UI.Threading.IUIThreadQueue uiThread) : base(uiThread)
		{
		}
	}

	public class AppSetupController
		: GalaxieController<AppSetupModel, IAppSetupView>
	{
		public AppSetupController(AppSetupModel model, IAppSetupView viewHolder, ControllerConstructorParams constructorParams) : base(model, viewHolder, constructorParams)
		{
		}

		public override bool OnBackPressed()
		{
			// Returns false for every press without consulting the base.
			return false;
		}

		protected override void OnResume()
		{
			base.OnResume();
			NavigationController.Header.Visibility = Stingray.UI.Property.Interface.Visibility.Collapsed;
		}

		/// <summary>
		/// Does not call the base, so only the video is set as background.
		/// </summary>
		protected override void OnResumeBackgroundSet()
		{
			BackgroundManager.PlayBackgroundVideo();
		}
	}
}
