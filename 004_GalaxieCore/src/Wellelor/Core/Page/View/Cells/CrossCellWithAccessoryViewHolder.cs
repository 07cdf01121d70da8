/*
 * Serves as the base for cells that carry a right-side accessory button. CreateAccessoryItem
 * creates the button, adds it to CellView and wires its click to OnAccessoryClicked, which raises
 * AccessoryClicked.
 */
using Stingray.UI.Widget;
using Galaxie.Core.Page.List.ViewModel;
using System;

namespace Galaxie.Core.Page.View.Cells
{
    public abstract class CrossCellWithAccessoryViewHolder : CrossCellViewHolder
    {
        public IUIElement PopupMenuAnchor { get; set; }

        /// <summary>
        /// Starts with an empty handler, so raising it never meets null.
        /// </summary>
        public event Action AccessoryClicked = () => { };

        protected virtual void CreateAccessoryItem()
        {
            PopupMenuAnchor = CellViewUtils.CreateContextualMenuAccessoryButton();
            PopupMenuAnchor.SetClickAction(OnAccessoryClicked, true);
            CellView.AddChild(PopupMenuAnchor);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Replacing the event with an empty handler drops every subscriber, while a later
                // click still finds a handler to call.
                AccessoryClicked = () => { };
            }
            base.Dispose(disposing);
        }

        protected void OnAccessoryClicked()
        {
            AccessoryClicked();
        }
    }
}
