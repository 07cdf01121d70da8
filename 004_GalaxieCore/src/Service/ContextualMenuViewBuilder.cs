/*
 * Builds the element trees for popup context menus from a list of PopupMenuItem entries. Each
 * public method creates the same styled vertical container and may add a header on top. The header
 * is either a channel's name, number and like status, a plain title, or a title with a like
 * status. One button per item is then appended in list order. Every button runs the supplied
 * dismiss callback and then the item's own action when clicked. The builder keeps no state, so its
 * methods can be called in any order, and each call returns a new tree.
 */
using System;
using System.Collections.Generic;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page;
using Galaxie.Core.Page.Text;
using Stingray.UI.Graphic;
using Stingray.UI.Menu;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Service
{
    public class ContextualMenuViewBuilder : IContextualMenuViewBuilder
    {
        /// <summary>
        /// Gap between a button's icon and its label, applied through PaddingImageText.
        /// </summary>
        const int ELEMENT_HORIZONTAL_SPACING = 16;
        /// <summary>
        /// Font size for each item button's label.
        /// </summary>
        const int MENU_ELEMENT_FONT_SIZE = 18;
        /// <summary>
        /// Fixed height of each item button row.
        /// </summary>
        const int MENU_ELEMENT_HEIGHT = 50;
        
        /// <summary>
        /// Puts a channel header above the item buttons. The header reads the channel's Name,
        /// Number and LikeStatus, so a null channel throws while the header is built. An empty item
        /// list yields just the header, and a null list throws at the foreach.
        /// </summary>
        public IUIElement CreateChannelInfoMenu(IList<PopupMenuItem> popupMenuItems, Channel channel, Action dismissAction)
        {
            var container = CreateContainer();
            container.AddChild(CreateChannelHeader(channel));
            // Buttons go into a vertical stack in list order, so the caller's order is the
            // on-screen order from top to bottom.
            foreach (var item in popupMenuItems)
            {
                container.AddChild(CreateMenuItemView(item, dismissAction));
            }
            return container;
        }

        /// <summary>
        /// Same layout as the channel menu, but the header is a single centered line showing
        /// headerTitle, with no number or like status.
        /// </summary>
        public IUIElement CreateGenericHeaderMenu(IList<PopupMenuItem> popupMenuItems, string headerTitle, Action dismissAction)
        {
            var container = CreateContainer();
            container.AddChild(CreateDefaultHeader(headerTitle));
            foreach (var item in popupMenuItems)
            {
                container.AddChild(CreateMenuItemView(item, dismissAction));
            }
            return container;
        }

        /// <summary>
        /// No header at all; with an empty list the result is an empty but still styled and sized
        /// container.
        /// </summary>
        public IUIElement CreateGenericMenu(IList<PopupMenuItem> popupMenuItems, Action dismissAction)
        {
            var container = CreateContainer();
            foreach (var item in popupMenuItems)
            {
                container.AddChild(CreateMenuItemView(item, dismissAction));
            }
            return container;
        }

        /// <summary>
        /// The header shows headerTitle followed by a like-status glyph taken from likeStatus, so
        /// no Channel object is needed.
        /// </summary>
        public IUIElement CreateLikableHeaderMenu(IList<PopupMenuItem> popupMenuItems, string headerTitle, Communication.Galaxie.LikeStatus likeStatus, Action dismissAction)
        {
            var container = CreateContainer();
            container.AddChild(CreateLikeableHeader(headerTitle, likeStatus));
            foreach (var item in popupMenuItems)
            {
                container.AddChild(CreateMenuItemView(item, dismissAction));
            }
            return container;
        }

        /// <summary>
        /// Two-part header made of a padded horizontal row holding one truncated text line, then a
        /// divider of height 1 inset by SIDE_PADDING on both sides. Both are children of a vertical
        /// root, so the divider always sits directly beneath the text.
        /// </summary>
        static IUIElement CreateChannelHeader(Channel channel)
        {
            var rootContainer = new UIElementStackContainer
            {
                WidthMode = (SizeMode) 3, HeightMode = (SizeMode) 1, Orientation = Orientation.Vertical
            };
            var container = new UIElementStackContainer
            {
                Orientation = Orientation.Horizontal, WidthMode = (SizeMode) 3, HeightMode = (SizeMode) 1,
                HorizontalLayoutGravity = LayoutGravity.Center
            };
            // The padding goes on the horizontal row rather than on the text, so the same spacing
            // surrounds whatever the row holds.
            container.SetPadding(PaddingDimensions.CONTEXT_MENU_HEADER_PADDING, PaddingDimensions.CONTEXT_MENU_HEADER_PADDING,
                PaddingDimensions.CONTEXT_MENU_HEADER_PADDING, PaddingDimensions.CONTEXT_MENU_HEADER_PADDING);
            rootContainer.AddChild(container);

            // Lines = 1 with TailTruncation keeps long channel names on one line, cut off at the
            // end instead of wrapping.
            var text = new TextElement()
            {
                WidthMode = (SizeMode) 3, HeightMode = (SizeMode) 1, Lines = 1, LineBreak = LineBreak.TailTruncation
            };
            container.AddChild(text);
            // Each part of the title gets its own attributes, all at size 20: the name is semibold
            // white, the number is regular GrayLight7D, and the like status uses the icon font in
            // RedHeartColor. MakeAttributedText on the same element merges them into the text it
            // shows.
            var decoratedText = new DecoratedTitleInfo
            {
                NameAttributes = new TextAttributes
                {
                    Font = Constant.UI.Fonts.SEMIBOLD.WithSize(20), TextColor = Colors.White
                },
                NumberAttributes = new TextAttributes
                {
                    Font = Constant.UI.Fonts.NORMAL.WithSize(20), TextColor = Colors.GrayLight7D
                },
                LikeStatusAttributes = new TextAttributes
                {
                    Font = Constant.UI.Fonts.ICONS.WithSize(20), TextColor = Colors.RedHeartColor
                },
                Name = channel.Name,
                Number = channel.Number,
                LikeStatus = channel.LikeStatus
            };
            text.AttributedText = text.MakeAttributedText(decoratedText);

            var separator = new UIElement
            {
                WidthMode = (SizeMode) 3, Height = 1, BackgroundColor = Colors.GrayDark4D,
                MarginLeft = PaddingDimensions.SIDE_PADDING, MarginRight = PaddingDimensions.SIDE_PADDING,
                HorizontalLayoutGravity = LayoutGravity.Center
            };
            rootContainer.AddChild(separator);
            return rootContainer;
        }

        /// <summary>
        /// Shared outer frame for every menu: a vertical stack whose background takes GrayLight28's
        /// red, green and blue with the alpha replaced by 240.
        /// </summary>
        static IUIElementContainer CreateContainer()
        {
            var container = new UIElementStackContainer
            {
                WidthMode = (SizeMode) 3, HeightMode = (SizeMode) 1, Orientation = Orientation.Vertical,
                BackgroundColor = Color.FromRGBA(Colors.GrayLight28.Red, Colors.GrayLight28.Green, Colors.GrayLight28.Blue, 240)
            };
            // Tablets get the fixed CONTEXT_MENU_WIDTH. Other devices keep the width mode and are
            // anchored to the bottom through vertical gravity instead, so the two branches
            // position the menu differently.
            if (Stingray.UI.Device.DeviceUtils.IsTablet)
            {
                container.Width = Dimensions.CONTEXT_MENU_WIDTH;
            }
            else
            {
                container.VerticalLayoutGravity = LayoutGravity.Bottom;
            }

            return container;
        }

        /// <summary>
        /// Plain header: a centered, semibold, white title at size 20 on one truncated line, with
        /// the same inset divider underneath as the other headers.
        /// </summary>
        static IUIElement CreateDefaultHeader(string name)
        {
            var row = new UIElementStackContainer
            {
                WidthMode= (SizeMode)3, HeightMode= (SizeMode)1, 
                Orientation = Orientation.Vertical
            };
            
            var text = new TextElement
            {
                WidthMode = (SizeMode) 3, HeightMode = (SizeMode) 1, TextAlignment = TextAlignment.MiddleCenter, 
                Font = Constant.UI.Fonts.SEMIBOLD.WithSize(20), TextColor = Colors.White, Lines = 1, 
                LineBreak = LineBreak.TailTruncation, Text = name
            };
            // Here the padding is set on the text element itself, whereas the channel and
            // like-status headers pad their horizontal row.
            text.SetPadding(PaddingDimensions.CONTEXT_MENU_HEADER_PADDING, PaddingDimensions.CONTEXT_MENU_HEADER_PADDING,
                PaddingDimensions.CONTEXT_MENU_HEADER_PADDING, PaddingDimensions.CONTEXT_MENU_HEADER_PADDING);
            row.AddChild(text);
            
            var separator = new UIElement
            {
                WidthMode = (SizeMode) 3, Height = 1, BackgroundColor = Colors.GrayDark4D,
                MarginLeft = PaddingDimensions.SIDE_PADDING, MarginRight = PaddingDimensions.SIDE_PADDING,
                HorizontalLayoutGravity = LayoutGravity.Center
            };
            row.AddChild(separator);
            return row;
        }

        /// <summary>
        /// Mirrors CreateChannelHeader without the number part. The DecoratedTitleInfo carries only
        /// the name and like status, so NumberAttributes and Number stay unset.
        /// </summary>
        static IUIElement CreateLikeableHeader(string name, Communication.Galaxie.LikeStatus likeStatus)
        {
            var rootContainer = new UIElementStackContainer
            {
                WidthMode = (SizeMode) 3, HeightMode = (SizeMode) 1, Orientation = Orientation.Vertical
            };
            var container = new UIElementStackContainer
            {
                Orientation = Orientation.Horizontal, WidthMode = (SizeMode) 3, HeightMode = (SizeMode) 1,
                HorizontalLayoutGravity = LayoutGravity.Center
            };
            container.SetPadding(PaddingDimensions.CONTEXT_MENU_HEADER_PADDING, PaddingDimensions.CONTEXT_MENU_HEADER_PADDING,
                PaddingDimensions.CONTEXT_MENU_HEADER_PADDING, PaddingDimensions.CONTEXT_MENU_HEADER_PADDING);
            rootContainer.AddChild(container);

            var text = new TextElement()
            {
                WidthMode = (SizeMode) 3, HeightMode = (SizeMode) 1, Lines = 1, LineBreak = LineBreak.TailTruncation,
                Text = name
            };
            container.AddChild(text);
            var decoratedText = new DecoratedTitleInfo
            {
                NameAttributes = new TextAttributes
                {
                    Font = Constant.UI.Fonts.SEMIBOLD.WithSize(20), TextColor = Colors.White
                },
                LikeStatusAttributes = new TextAttributes
                {
                    Font = Constant.UI.Fonts.ICONS.WithSize(20), TextColor = Colors.RedHeartColor
                },
                Name = name,
                LikeStatus = likeStatus
            };
            text.AttributedText = text.MakeAttributedText(decoratedText);

            var separator = new UIElement
            {
                WidthMode = (SizeMode) 3, Height = 1, BackgroundColor = Colors.GrayDark4D,
                MarginLeft = PaddingDimensions.SIDE_PADDING, MarginRight = PaddingDimensions.SIDE_PADDING,
                HorizontalLayoutGravity = LayoutGravity.Center
            };
            rootContainer.AddChild(separator);
            return rootContainer;
        }

        /// <summary>
        /// Builds one full-width row button of height MENU_ELEMENT_HEIGHT. Its label is item.Text,
        /// left aligned in the normal font, with an optional icon placed ELEMENT_HORIZONTAL_SPACING
        /// before the text.
        /// </summary>
        static ImageTextButtonElement CreateMenuItemView(PopupMenuItem item, Action dismissAction)
        {
            var button = new ImageTextButtonElement()
            {
                WidthMode = (SizeMode) 3, Height = MENU_ELEMENT_HEIGHT, Text = item.Text, 
                TextAlignment = TextAlignment.MiddleLeft, Font = Constant.UI.Fonts.NORMAL.WithSize(MENU_ELEMENT_FONT_SIZE), 
                PaddingImageText = ELEMENT_HORIZONTAL_SPACING, HorizontalLayoutGravity = LayoutGravity.Start,
                BorderWidth = 0
            };
            // MenuItemType is cast to ContextMenuItemType to pick the icon. A None type yields
            // null, and the button is then left without an image.
            var imageName = GetContextualMenuImage((ContextMenuItemType)item.MenuItemType);
            if (imageName != null)
            {
                button.Image = imageName;
            }
            // The background stays transparent in both Normal and Pressed states so the
            // container's colour shows through. Only the text colour changes on press, from White
            // to WhitePressed.
            button.SetBackgroundColorForState(Color.TRANSPARENT, ControlElementState.Normal);
            button.SetBackgroundColorForState(Color.TRANSPARENT, ControlElementState.Pressed);
            button.SetTextColorForState(Colors.White, ControlElementState.Normal);
            button.SetTextColorForState(Colors.WhitePressed, ControlElementState.Pressed);
            // The dismiss callback runs before the item's action, so the menu is closed first. A
            // null dismissAction is skipped by the null-conditional call, and the item's action
            // still runs.
            button.SetClickAction(()=>
            {
                dismissAction?.Invoke();
                item.ExecuteAction();
            }, true);
            return button;
        }

        /// <summary>
        /// Maps each menu item type to its icon resource name. None returns null, and
        /// RemoveFromChannelMix reuses the plain Remove icon. A type without a case falls through
        /// the switch and returns iconName's initial value unchanged.
        /// </summary>
        static string GetContextualMenuImage(ContextMenuItemType type)
        {
            var iconName = "";
            switch (type)
            {
                case ContextMenuItemType.None:
                    return null;
                case ContextMenuItemType.PlayChannel:
                    iconName = Images.IconMenuPlay;
                    break;
                case ContextMenuItemType.StopChannel:
                    iconName = Images.IconMenuStop;
                    break;
                case ContextMenuItemType.Add:
                    iconName = Images.IconMenuAdd;
                    break;
                case ContextMenuItemType.Remove:
                    iconName = Images.IconMenuRemove;
                    break;
                case ContextMenuItemType.Like:
                    iconName = Images.IconMenuLike;
                    break;
                case ContextMenuItemType.Ban:
                    iconName = Images.IconMenuBan;
                    break;
                case ContextMenuItemType.Share:
                    iconName = Images.IconMenuShare;
                    break;
                case ContextMenuItemType.ChannelInfo:
                    iconName = Images.IconMenuInfo;
                    break;
                case ContextMenuItemType.ViewInStore:
                    iconName = Images.IconMenuStore;
                    break;
                case ContextMenuItemType.RelatedChannels:
                    iconName = Images.IconMenuRelatedChannel;
                    break;
                case ContextMenuItemType.Rename:
                    iconName = Images.IconMenuRename;
                    break;
                case ContextMenuItemType.Reset:
                    iconName = Images.IconMenuReset;
                    break;
                case ContextMenuItemType.Delete:
                    iconName = Images.IconMenuDelete;
                    break;
                case ContextMenuItemType.PlayedTracks:
                    iconName = Images.IconMenuPlayedTracks;
                    break;
                case ContextMenuItemType.FeaturedOn:
                    iconName = Images.IconMenuFeaturedOn;
                    break;
                case ContextMenuItemType.Artist:
                    iconName = Images.IconMenuArtist;
                    break;
                case ContextMenuItemType.FineTune:
                    iconName = Images.IconMenuFineTune;
                    break;
                case ContextMenuItemType.EditChannelMix:
                    iconName = Images.IconMenuEditMix;
                    break;
                case ContextMenuItemType.AddToChannelMix:
                    iconName = Images.IconMenuAddMix;
                    break;
                case ContextMenuItemType.RemoveFromChannelMix:
                    iconName = Images.IconMenuRemove;
                    break;
            }

            return iconName;
        }
    }
}
