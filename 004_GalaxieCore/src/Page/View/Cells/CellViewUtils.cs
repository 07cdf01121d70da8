/*
 * Factories for the image buttons used as cell accessories; both give a 40-wide image that fills
 * the cell height and centres its icon, one with the context-menu icon and one with a resource the
 * caller names.
 */
using Galaxie.Core.Constant.UI;
using Stingray.UI.Device;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.View.Cells
{
    public static class CellViewUtils
    {
        /// <summary>
        /// Shared by both factories so every accessory button has the same width; public so layouts
        /// can reserve that space.
        /// </summary>
        public const int ACCESSORY_BUTTON_WIDTH = 40;
        public static ImageElement CreateContextualMenuAccessoryButton()
        {
            return new ImageElement
            {
                Width = ACCESSORY_BUTTON_WIDTH,
                HeightMode = SizeMode.MatchParent,
                VerticalLayoutGravity = LayoutGravity.Center,
                ContentMode = ContentMode.Center,
                Image = Image.FromResource(Images.IconContextMenu)
            };
        }

        /// <summary>
        /// The string is a resource name passed straight to Image.FromResource.
        /// </summary>
        public static ImageElement CreateCustomAccessoryButton(string image)
        {
            return new ImageElement
            {
                Width = ACCESSORY_BUTTON_WIDTH,
                HeightMode = SizeMode.MatchParent,
                VerticalLayoutGravity = LayoutGravity.Center,
                ContentMode = ContentMode.Center,
                Image = Image.FromResource(image)
            };
        }
    }
}
