/*
 * Tablet channel-info screen: a vertical stack of large text buttons plus a channel title in the
 * navigation header. A ButtonMenuHelper built in CreateViewContent handles adding and removing
 * buttons, the page indicator and rotation. AddButton and the indicator methods therefore work
 * only after CreateViewContent has run. The stack's left margin is computed from screen size when
 * the view is created and again on each rotation event. Dispose removes the rotation subscription.
 * The header title is rebuilt from the channel's name, number and like status only when one of
 * them changes.
 */
using System;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Controller.ChannelInfoController;
using Galaxie.Core.Page.Text;
using Galaxie.Core.Page.View;
using Stingray.UI.Behavior.Style;
using Stingray.UI.Device;
using Stingray.UI.Core.API.Service;
using Stingray.UI.Property.Interface;
using Stingray.UI.Rotation;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.View.ChannelInfoViews
{
    public class ChannelInfoTabletView : RetryView, IChannelInfoTabletView
    {
        /// <summary>
        /// ResetButtonContainerValues combines the two ratios into a margin of 0.5 × (1 − 0.7) =
        /// 0.15 of the container size.
        /// </summary>
        private const float BUTTON_WIDTH_PERCENTAGE = 0.7f;
        private const float MARGIN_LEFT_PERCENTAGE = 0.5f;
        private ITextElement channelNameElement;
        private DecoratedTitleInfo channelTitleInfo;
        private UIElementStackContainer buttonContainer;
        private ButtonMenuHelper buttonMenuHelper;

        /// <summary>
        /// If the helper judges landingPageIndex to be the landing page, the button gets white
        /// text; all others get GrayLight7D. The chosen colour is used as the text colour. The
        /// element, the action and the index are then passed to the helper.
        /// </summary>
        public void AddButton(string text, Action buttonAction, int landingPageIndex)
        {
            var borderColor = buttonMenuHelper.IsLandingButton(landingPageIndex) 
                ? Constant.UI.Colors.White 
                : Constant.UI.Colors.GrayLight7D;
            
            var buttonElement = new TextElement
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.Wrap,
                Text = text,
                TextAlignment = TextAlignment.Right,
                BorderWidth = 0,
                PaddingRight = MarginDimensions.BUTTON_MARGIN,
                Font = Constant.UI.Fonts.LIGHT.WithSize(FontDimensions.XXXLARGE_FONT_SIZE),
                TextColor = borderColor,
                CornerRadius = 0,
                Lines = 2
            };
            
            buttonMenuHelper.AddButton(buttonElement, buttonAction, landingPageIndex);
        }

        /// <summary>
        /// Adds two 1×1 elements straight to the stack, bypassing the helper. Each takes a place
        /// among the stack's equally distributed children.
        /// </summary>
        public void AddEmptyElements()
        {
            buttonContainer.AddChild(new UIElement{Height = 1, Width = 1});
            buttonContainer.AddChild(new UIElement{Height = 1, Width = 1});
        }

        public void ResetButtonContainer()
        {
            buttonMenuHelper.RemoveAllButtons();
        }

        public void ResetIndicatorPosition()
        {
            // Passes -1 instead of a page index. SetIndicatorPositionToPage passes a real index to
            // the same call.
            buttonMenuHelper.ResetIndicatorPosition(-1);
        }

        /// <summary>
        /// Must run before UpdateChannelAttributedText, because it creates channelTitleInfo and
        /// channelNameElement, which that method reads without a null check. The name, number and
        /// like status each get their own font and colour, and the title element becomes the centre
        /// item of the header.
        /// </summary>
        public void SetCustomPageHeader(HeaderComponents headerComponents, Channel channel)
        {
            channelNameElement = new TextElement
            {
                HeightMode = SizeMode.Wrap,
                WidthMode = SizeMode.MatchParent,
                Lines = 2,
                VerticalLayoutGravity = LayoutGravity.Center,
                HorizontalLayoutGravity = LayoutGravity.Center
            };

            channelTitleInfo = new DecoratedTitleInfo
            {
                NameAttributes = new TextAttributes
                {
                    Font = Constant.UI.Fonts.SEMIBOLD.WithSize(FontDimensions.LARGE_FONT_SIZE),
                    TextColor = Constant.UI.Colors.White,
                },
                NumberAttributes = new TextAttributes
                {
                    Font = Constant.UI.Fonts.NORMAL.WithSize(FontDimensions.LARGE_FONT_SIZE),
                    TextColor = Constant.UI.Colors.GrayLight7D,
                },
                LikeStatusAttributes = new TextAttributes
                {
                    Font = Constant.UI.Fonts.ICONS.WithSize(FontDimensions.LARGE_FONT_SIZE),
                    TextColor = Constant.UI.Colors.RedHeartColor,
                }
            };
            headerComponents.CenterNavigationItem = channelNameElement;
            UpdateChannelAttributedText(channel);
        }

        public void SetIndicatorPositionToPage(int index)
        {
            buttonMenuHelper.ResetIndicatorPosition(index);
        }

        public void SetIndicatorVisibility(Visibility visibility)
        {
            buttonMenuHelper.SetIndicatorVisibility(visibility);
        }

        /// <summary>
        /// A null channel leaves the title as it is. The attributed text is rebuilt only when the
        /// name, number or like status differs from the stored values. An empty name is stored as a
        /// single space, which never equals the channel's name, so such a channel is rebuilt on
        /// every call.
        /// </summary>
        public void UpdateChannelAttributedText(Channel channel)
        {
            if (channel == null)
            {
                return;
            }

            if (channelTitleInfo.Name != channel.Name || channelTitleInfo.Number != channel.Number ||
                channelTitleInfo.LikeStatus != channel.LikeStatus)
            {
                channelTitleInfo.Name = string.IsNullOrEmpty(channel.Name) ? " " : channel.Name;
                channelTitleInfo.Number = channel.Number;
                channelTitleInfo.LikeStatus = channel.LikeStatus;
                channelNameElement.AttributedText = channelNameElement.MakeAttributedText(channelTitleInfo);
            }
        }

        /// <summary>
        /// The container is created, added to View and given its margin, and only then is the
        /// helper built around it. The rotation handler is subscribed last, once buttonMenuHelper
        /// exists, because OnRotation calls into it.
        /// </summary>
        protected override void CreateViewContent()
        {
            buttonContainer = new UIElementStackContainer
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.MatchParent,
                Orientation = Orientation.Vertical,
                Distribution = Distribution.EqualWithoutMargins,
                MarginTop = 60,
                MarginBottom = 30
            };

            View.AddChild(buttonContainer);
            ResetButtonContainerValues();
            buttonMenuHelper = new ButtonMenuHelper(View, buttonContainer, Constant.UI.Colors.White);
            RotationService.OnRotation += OnRotation;
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                RotationService.OnRotation -= OnRotation;
                // The null-conditional covers Dispose running before CreateViewContent has built
                // the helper.
                buttonMenuHelper?.Dispose();
                buttonMenuHelper = null;
            }

            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Fetched from the service locator on every access rather than stored in a field.
        /// </summary>
        private IRotationService RotationService => ServiceLocator.GetService<IRotationService>();

        /// <summary>
        /// The helper handles the rotation first, then the stack's left margin is recomputed for
        /// the new orientation.
        /// </summary>
        private void OnRotation(object sender, OnRotationEventArgs rotationEventArgs)
        {
            buttonMenuHelper.OnRotation(sender, rotationEventArgs);
            ResetButtonContainerValues();
        }

        private void ResetButtonContainerValues()
        {
            // Landscape uses the shorter screen side and portrait the longer one, scaled by 0.42.
            // For example, a shorter side of 768 in landscape gives 322.56, and the margin is
            // (int)(0.15 × 322.56) = 48.
            var containerSize = (RotationService.DeviceConfig.Orientation == DeviceOrientation.Landscape
                ? DefaultStyles.ScreenShorterSide
                : DefaultStyles.ScreenLongerSide) * 0.42f;
            ((UIElement)buttonContainer).MarginLeft = (int)(MARGIN_LEFT_PERCENTAGE * (1 - BUTTON_WIDTH_PERCENTAGE) * containerSize);
        }

        protected override ILoadingBehaviourStyle LoaderStyle { get; } =
            Constant.UI.LoadingStyle.WhiteLoaderOnTransparentBackground;
    }
}
