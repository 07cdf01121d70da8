/*
 * Accessory cell base: raises AccessoryClicked and exposes an anchor element for a popup menu.
 */
using System;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.List.ViewModel
{
	public interface ICrossCellWithAccessoryViewHolder : ICellViewHolder
	{
		event Action AccessoryClicked;

		IUIElement PopupMenuAnchor { get; }
	}
}
