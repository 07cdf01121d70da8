using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller
{
	/// <summary>
	/// Startup page shown while the app sets up; it only shows the brand logo.
	/// </summary>
	public interface IAppSetupView : IViewHolder
	{
	}
}
