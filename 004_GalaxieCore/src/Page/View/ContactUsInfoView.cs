/*
 * Builds a scrollable, read-only contact screen and turns taps on its two links into commands.
 * CreateUIElements places a padded vertical stack with weighted distribution inside a scroll
 * element on a white page. The stack holds a zero-height element, a support section whose title
 * depends on the app brand, a mail section with a title and addresses, a footer, and a closing
 * zero-height element. Tapping the support link raises OnCommand with Support, and tapping the
 * footer raises it with Privacy. The support link starts empty until SetSupportLinkName fills it,
 * which needs CreateUIElements to have run first because that is where the element is created.
 */
using System;
using System.Globalization;
using Communication.Galaxie;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Controller;
using Galaxie.Core.Resources;
using Galaxie.Core.Setup;
using Stingray.UI.Device;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style;
using Stingray.UI.Widget.Style.Interface;
using Orientation = Stingray.UI.Property.Interface.Orientation;
using SizeMode = Stingray.UI.Property.Interface.SizeMode;

namespace Galaxie.Core.Page.View
{
    public class ContactUsInfoView : BaseView, IContactUsInfoView
    {
        private ITextElement footerView;
        private ITextElement mailAddresses;
        private ITextElement supportLinkName;

        /// <summary>
        /// Starts as a no-op handler, but Dispose sets it to null, which is why the click actions
        /// invoke it with the null-conditional operator.
        /// </summary>
        public event Action<ContactUsInfoCommand> OnCommand = _ => { };

        /// <summary>
        /// A call before CreateUIElements throws, because supportLinkName is still null; each call
        /// replaces the whole text and styles the given name as a link.
        /// </summary>
        public void SetSupportLinkName(string name)
        {
            supportLinkName.AttributedText = new AttributedText(text: name, TextStyle.LinkStyleText);
        }

        protected override void CreateUIElements()
        {
            View.BackgroundColor = Colors.White;

            var verticalScrollContainer = new VerticalScrollElement
            {
                WidthMode = SizeMode.Fill,
                HeightMode = SizeMode.Fill
            };

            var mainContainer = new UIElementStackContainer
            {
                Orientation = Orientation.Vertical,
                Distribution = Distribution.Weighted,
                WidthMode = SizeMode.Fill,
                PaddingTop = PaddingDimensions.TOP_PADDING,
                PaddingBottom = PaddingDimensions.BOTTOM_PADDING,
                PaddingLeft = PaddingDimensions.LOGIN_SIDE_PADDING,
                PaddingRight = PaddingDimensions.LOGIN_SIDE_PADDING
            };

            // Height mode differs by platform: on iOS the stack grows with its children, while on
            // Android it fills the scroll element.
            DeviceUtils.OnPlatform(ios: () => mainContainer.HeightMode = SizeMode.Stack,
                android: () => mainContainer.HeightMode = SizeMode.Fill
            );
            View.AddChild(verticalScrollContainer);
            verticalScrollContainer.AddChild(mainContainer);
            // A zero-height element is the stack's first child, and a matching one is added as the
            // last child at the end of this method.
            mainContainer.AddChild(new UIElement()
            {
                Height = 0
            });
            
            var supportContainer = new UIElementStackContainer
            {
                WidthMode = SizeMode.Fill,
                HorizontalLayoutGravity = LayoutGravity.Center
            };
            
            mainContainer.AddChild(supportContainer);

            var supportTitle = new TextElement()
            {
                Font = Fonts.BOLD.WithSize(size: DeviceUtils.IsTablet ? FontDimensions.XXLARGE_FONT_SIZE : FontDimensions.LARGE_FONT_SIZE),
                Text = AppInformation.Brand == AppBrand.StingrayMedia ? Strings.ContactUsByEmailTitle : Strings.ContactUsVia,
                HorizontalLayoutGravity = LayoutGravity.Center,
                WidthMode = SizeMode.Fill,
                MarginBottom = MarginDimensions.SMALL_MARGIN
            };
            supportContainer.AddChild(supportTitle);

            supportLinkName = new TextElement()
            {
                HorizontalLayoutGravity = LayoutGravity.Center,
                WidthMode = SizeMode.Fill,
                TextAlignment = TextAlignment.Center
            };
            supportContainer.AddChild(supportLinkName);
            // The support command is raised only by a tap on this element, whatever text
            // SetSupportLinkName later puts in it.
            supportLinkName.SetClickAction(() => OnCommand?.Invoke(obj: ContactUsInfoCommand.Support));

            var mailContainer = new UIElementStackContainer
            {
                WidthMode = SizeMode.Fill,
                HorizontalLayoutGravity = LayoutGravity.Center,
                MarginTop = MarginDimensions.SMALL_MARGIN,
                MarginBottom = MarginDimensions.SMALL_MARGIN
            };
            
            mainContainer.AddChild(mailContainer);
            
            var addressesMailTitle = new TextElement()
            {
                WidthMode = SizeMode.Fill,
                Font = Fonts.BOLD.WithSize(size: DeviceUtils.IsTablet ? FontDimensions.XXLARGE_FONT_SIZE : FontDimensions.LARGE_FONT_SIZE),
                Text = Strings.ContactUsByMailTitle,
                HorizontalLayoutGravity = LayoutGravity.Center,
                MarginBottom = MarginDimensions.XSMALL_MARGIN
            };
            mailContainer.AddChild(addressesMailTitle);
            
            mailAddresses = new TextElement()
            {
                Text = Strings.ContactUsMailAddresses,
                HorizontalLayoutGravity = LayoutGravity.Center
            };
            mailContainer.AddChild(mailAddresses);

            footerView = new TextElement
            {
                WidthMode = SizeMode.Fill
            };
            
            mainContainer.AddChild(footerView);

            // The whole footer is the tap target, not just the email inside it, so a tap anywhere
            // on the footer raises Privacy.
            footerView.SetClickAction(() => OnCommand?.Invoke(obj: ContactUsInfoCommand.Privacy));
            
            // The privacy email is put into the footer text with invariant culture, and the same
            // email is passed again as the text to draw in link style; for a footer format "Write
            // to {0}" and an email E, the result reads "Write to E".
            footerView.AttributedText = footerView.MakeAttributedText(
                format: string.Format(CultureInfo.InvariantCulture, Strings.ContactUsFooterText, Strings.ContactUsPrivacyEmail),
                texts: new []
                {
                    Strings.ContactUsPrivacyEmail,
                },
                TextStyle.LinkStyleText
            );
            
            mainContainer.AddChild(new UIElement()
            {
               Height = 0
            });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Dropping the handler releases the subscribers held through the event; taps after
                // this find null and do nothing because of the ?. calls.
                OnCommand = null;
            }

            base.Dispose(disposing);
        }
    }
}
