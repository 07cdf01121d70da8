/*
 * A logs settings view exposing a list plus enable-all and reset-all buttons.
 */
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller
{
    public interface ILogsSettingsView : IViewHolder
    {
        IButtonElement EnableAllButton { get; }

        IListElement ListView { get; }

        IButtonElement ResetAllButton { get; }
    }
}
