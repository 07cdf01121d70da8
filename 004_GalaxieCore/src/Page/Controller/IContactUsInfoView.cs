/*
 * A view that raises its commands through one event and can show a support link name.
 */
using System;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller
{
    public interface IContactUsInfoView : IViewHolder
    {
        event Action<ContactUsInfoCommand> OnCommand;
        void SetSupportLinkName(string name);
    }
}
