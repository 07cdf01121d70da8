/*
 * Builds one page of the hero banner: a black, accessibility-exposed container that holds a
 * full-size image cropped to fill it. While the image loads, its loading color shows instead.
 */
using Galaxie.Core.Constant.UI;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.View.HomeSectionViews {
public class HeroBannerItemView : UIElementAbsoluteContainer
{
    public IImageElement ImageElement { get; private set; }

    public void CreateView()
    {
        // Black shows around or behind the image whenever it does not cover the container.
        BackgroundColor = Colors.Black;
        AccessibilityType = ImportantForAccessibility.YES;

        ImageElement = new ImageElement
        {
            HeightMode = SizeMode.PARENT,
            WidthMode = SizeMode.PARENT, 
            BackgroundColor =  Colors.ImageLoadingColor, 
            ContentMode = ContentMode.ADJUST_CROP
        };
        AddChild(ImageElement);
    }
}
}
