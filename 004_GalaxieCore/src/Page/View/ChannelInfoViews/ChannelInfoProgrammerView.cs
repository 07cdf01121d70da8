/*
 * Builds a scrolling panel that shows a programmer's picture, name and biography. CreateView must
 * run first: it creates the scroll element, a padded stack inside it, and the picture, name and
 * biography elements, and keeps them in fields. The Name and Biography properties and
 * SetPictureUrl then read or write those elements directly. Picture size comes from the screen's
 * shorter side, and tablets get a smaller picture and dark gray text instead of white.
 */
using System;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Controller;
using Stingray.UI.Device;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.View.ChannelInfoViews
{
    public class ChannelInfoProgrammerView : Controller.ChannelInfoController.IChannelProgrammerView, IViewHolder, IDisposable
    {

        /// <summary>
        /// Top padding above the name and biography text, spacing each from the element above it.
        /// </summary>
        private const int LIST_PADDING = 20;
        /// <summary>
        /// Share of the device-scaled shorter screen side that the square picture takes.
        /// </summary>
        private const float SCREEN_RATIO = 0.5f;
        private const int CONTENT_PADDING = 24;


        /// <summary>
        /// Passes straight through to the biography element, so any get or set before CreateView
        /// throws NullReferenceException.
        /// </summary>
        public string Biography
        {
            get
            {
                return biography.Text;
            }
            set
            {
                biography.Text = value;
            }
        }

        public string Name
        {
            get
            {
                return name.Text;
            }
            set
            {
                name.Text = value;
            }
        }

        private ITextElement biography;
        private IScrollElement contentView;
        private ITextElement name;
        private IImageElement picture;

        private UIElementStackContainer stackView;


        public IUIElement CreateView()
        {
            contentView = new VerticalScrollElement
            {
                HeightMode = SizeMode.Expanded,
                WidthMode = SizeMode.Expanded
            };

            // Stacks picture, name and biography top to bottom and wraps its content height,
            // letting the outer element scroll when the biography is long.
            stackView = new UIElementStackContainer
            {
                PaddingRight = CONTENT_PADDING,
                PaddingLeft = CONTENT_PADDING,
                PaddingTop = CONTENT_PADDING,
                PaddingBottom = CONTENT_PADDING,
                WidthMode = SizeMode.Expanded,
                HeightMode = SizeMode.WrapContent
            };
            contentView.AddChild(stackView);

            float deviceRatio = DeviceUtils.IsTablet ? 0.58f : 1;
            // For a shorter side of 1080, a tablet gives 1080 * 0.58 * 0.5 = 313.2, truncated to
            // 313, while a phone gives 540.
            int size = (int)(DefaultStyles.ScreenShorterSide * deviceRatio * SCREEN_RATIO);
            picture = new ImageElement()
            {
                Width = size,
                Height = size,
                HorizontalLayoutGravity =
                    LayoutGravity.Center
            };
            stackView.AddChild(picture);

            name = new TextElement
            {
                PaddingTop = LIST_PADDING,
                Font = Fonts.SEMIBOLD.WithSize(FontDimensions.LARGE_FONT_SIZE),
                TextColor = DeviceUtils.IsTablet ? Colors.GrayDark4D : Colors.White,
                TextAlignment = TextAlignment.Center,
                WidthMode = SizeMode.Expanded,
                HorizontalLayoutGravity = LayoutGravity.Left
            };
            stackView.AddChild(name);

            biography = new TextElement
            {
                PaddingTop = LIST_PADDING,
                Font = Fonts.LIGHT.WithSize(FontDimensions.MEDIUM_FONT_SIZE),
                TextColor = DeviceUtils.IsTablet ? Colors.GrayDark4D : Colors.White,
                TextAlignment = TextAlignment.Center,
                WidthMode = SizeMode.Expanded,
                HorizontalLayoutGravity = LayoutGravity.Left
            };
            stackView.AddChild(biography);

            // Only the scroll element goes to the caller; the inner elements stay reachable
            // through the fields.
            return contentView;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Needs CreateView first, because picture is only assigned there.
        /// </summary>
        public void SetPictureUrl(string url)
        {
            picture.Image = Stingray.UI.Widget.Image.FromUrl(url);
        }

        protected virtual void Dispose(bool disposing)
        {
            return;
        }
    }
}
