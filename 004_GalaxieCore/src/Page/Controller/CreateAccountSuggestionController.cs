/*
 * Page suggesting account creation. In SetupView it forwards the view's UserChose event straight
 * to the model's handler and sets the upgrade background, then detaches the handler when disposed
 * with disposing set to true.
 */
using Galaxie.Core.Page.Model;
using Galaxie.Core.Resources;
using Stingray.UI.Utils;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller
{
	public class CreateAccountSuggestionController : GalaxieController<CreateAccountSuggestionModel, ICreateAccountSuggestionView>
	{
		#region Constructors

		public CreateAccountSuggestionController(CreateAccountSuggestionModel model, ICreateAccountSuggestionView viewHolder, ControllerConstructorParams constructorParams) : base(model, viewHolder, constructorParams)
		{
		}

		#endregion Constructors

		#region Public methods

		public override string Title => Strings.CreateAccountPageTitle;

		#endregion

		#region Protected methods

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Detaches the same handler that SetupView attached, so the view stops calling
				// into the model after disposal.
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

		#endregion
	}
}
