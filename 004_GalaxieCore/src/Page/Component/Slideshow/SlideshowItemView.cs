/*
 * Builds one transparent slideshow slide that holds a single non-clickable, aspect-fitted image
 * sized by device type.
 */
using Galaxie.Core.Constant;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Setup;
using Newtonsoft.Json;
using Stingray.UI.Device;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;

using Object = System.Object;
using String = System.String;

namespace Galaxie.Core.Page.Component.Slideshow
{
    public class SlideshowItemView : UIElementAbsoluteContainer
    {
        public IImageElement ImageElement {get; private set;}

        /// <summary>
        /// ImageElement stays null until this runs; calling it again replaces the property and adds
        /// another child.
        /// </summary>
        public void CreateView()
        {
            
            BackgroundColor = Color.TRANSPARENT;
            // Vertical padding depends on the brand: the Test brand gets 20 top and 30 bottom,
            // other brands 0 top and 20 bottom.
            ImageElement = new Stingray.UI.Widget.ImageElement()
            {
                HeightMode = SizeMode.Auto,
                HorizontalLayoutGravity = LayoutGravity.VRight | LayoutGravity.Left,
                PaddingTop = AppInformation.Brand == Communication.Galaxie.AppBrand.Test ? 20 : 0,
                PaddingBottom = AppInformation.Brand == Communication.Galaxie.AppBrand.Test ? 30 : 20,
                ContentMode = ContentMode.AspectFit,
                EnableClick = false
            };

            if (DeviceUtils.IsTablet)
            {
                // Fixed width of 70% of the shorter screen side, truncated by the cast; a 1536
                // side gives 1075.
                ImageElement.Width = (int)(DefaultStyles.ScreenShorterSide * 0.7f);
            }
            else
            {
                // Phones let the width follow the image.
                ImageElement.WidthMode = SizeMode.Auto;
            }
            
            AddChild(ImageElement);
        }
    }
}
