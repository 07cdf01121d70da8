/*
 * Shows an upgrade suggestion page whose view UserChose event is forwarded to the model's
 * OnUserChose. SetupView subscribes that handler and sets the upgrade background, and Dispose with
 * disposing true unsubscribes it before the base class disposes.
 */
using Communication.Galaxie.Model;
using Galaxie.Core.Constant;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Resources;
using Stingray.UI.Property;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller
{
	public class UpgradeSuggestionController : GalaxieController<UpgradeSuggestionModel, IUpgradeSuggestionView>
	{
		public UpgradeSuggestionController(UpgradeSuggestionModel model, IUpgradeSuggestionView viewHolder, ControllerConstructorParams constructorParams) : base(model, viewHolder, constructorParams)
		{

		}

		public override string Title => Strings.UpgradeLabel;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				ViewHolder.UserChose -= Model.OnUserChose;
			}
			
			base.Dispose(disposing);
		}

		protected override void SetupView()
		{
			base.SetupView();

			ViewHolder.UserChose += Model.OnUserChose;
			
			Background = Background.Upgrade;
		}
	}
}
