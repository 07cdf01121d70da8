/*
 * Cell holding one white-background button, inset from both sides by equal margins.
 */
using Galaxie.Core.Page.List.ViewModel;
using Galaxie.Core.Constant.UI;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.View.Cells
{
    public class ButtonCellView : CrossCellViewHolder, IButtonCellView
    {
        /// <summary>
        /// Applied as both left and right margin, so the button loses 72 units of the cell width in
        /// total.
        /// </summary>
        private const int BUTTON_PADDING = 36;

        public IButtonElement ButtonElement { get; private set; }

        override protected void CreateCellComponents()
        {
            ButtonElement = new ButtonElement(ButtonStyle.WhiteBackground)
            {
                MarginLeft = BUTTON_PADDING,
                MarginRight = BUTTON_PADDING,
            };
            CellView.AddChild(ButtonElement);
        }
    }
}
