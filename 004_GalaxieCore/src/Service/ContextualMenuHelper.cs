/*
 * Shows popup menus through one shared contextual menu instance, and sets like icons. Each public
 * Show method has the view builder create a menu view, passing it a close callback that hides the
 * shared menu with the caller's animated flag. ShowPopupMenu then registers the menu with the menu
 * service, anchors it, gives it the view and displays it. Because the instance is reused, each
 * call replaces the previous anchor and view.
 */
using Communication.Galaxie;
using Galaxie.Core.Data.Model;
using Stingray.UI.Menu;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using System;
using System.Collections.Generic;

namespace Galaxie.Core.Service
{
    internal class ContextualMenuHelper : IContextualMenuHelper
    {
        private readonly IContextualMenu contextualMenu;
        private readonly IContextualMenuViewBuilder contextualMenuViewBuilder;
        
        private readonly IMenuService menuService;

        public ContextualMenuHelper(
            IContextualMenuViewBuilder contextualMenuViewBuilder,
            IContextualMenu contextualMenu,
            IMenuService menuService)
        {
            this.contextualMenu = contextualMenu ?? throw new ArgumentNullException(nameof(contextualMenu));
            this.contextualMenuViewBuilder = contextualMenuViewBuilder ??
                                             throw new ArgumentNullException(nameof(contextualMenuViewBuilder));
            this.menuService = menuService ?? throw new ArgumentNullException(nameof(menuService));
        }

        public void OnChannelOptionButtonClicked(
            IList<PopupMenuItem> popupItems,
            Channel channel,
            IAnchor anchor,
            bool animated = true)
        {
            // The lambda captures animated, so closing from inside the menu hides it with the same
            // animation choice used when it was opened.
            ShowPopupMenu(contextualMenuViewBuilder.CreateChannelInfoMenu(popupItems, channel,
                () => { HideMenu(animated); }), anchor);
        }

        public void SetLikeableUi(IImageElement likeIcon, LikeStatus likeStatus, string likedAsset, string otherwiseAsset)
        {
            // Only ON and FORCED show an icon. Any other status collapses it and leaves the
            // current image unchanged.
            var showLike = likeStatus == LikeStatus.ON || likeStatus == LikeStatus.FORCED;
            likeIcon.Visibility = showLike ? Visibility.Visible : Visibility.Collapsed;

            if (showLike)
            {
                // ON uses likedAsset and FORCED uses otherwiseAsset.
                var resourceName = likeStatus == LikeStatus.ON ? likedAsset : otherwiseAsset;
                likeIcon.Image = Image.FromResource(resourceName);
            }
        }

        public void ShowGenericPopupMenu(IList<PopupMenuItem> popupItems, IAnchor anchor, bool animated = true)
        {
            ShowPopupMenu(contextualMenuViewBuilder.CreateGenericMenu(popupItems, () => { HideMenu(animated); }), anchor);
        }

        public void ShowGenericPopupMenuWithHeader(IList<PopupMenuItem> popupItems, string headerTitle, IAnchor anchor, bool animated = true)
        {
            ShowPopupMenu(contextualMenuViewBuilder.CreateGenericHeaderMenu(popupItems, headerTitle, () => { HideMenu(animated); }), anchor);
        }

        public void ShowGenericPopupMenuWithLikeableHeader(IList<PopupMenuItem> popupItems, string headerTitle, LikeStatus likeStatus, IAnchor anchor, bool animated = true)
        {
            ShowPopupMenu(contextualMenuViewBuilder.CreateLikableHeaderMenu(popupItems, headerTitle, likeStatus, () => { HideMenu(animated); }), anchor);
        }

        private void HideMenu(bool animated)
        {
            contextualMenu.HideMenu(animated);
        }
        
        private void ShowPopupMenu(IUIElement menuView, IAnchor anchor)
        {
            // Registration with the menu service comes before the anchor and view are set and the
            // menu is shown.
            menuService.AddMenu(contextualMenu);
            contextualMenu.Anchor = anchor;
            contextualMenu.ContextualMenuView = menuView;
            contextualMenu.ShowMenu();
        }
    }
}
