/*
 * Builds the menu elements behind the contextual menus: a channel info menu, a plain menu, one
 * with a header title, and one with a header that reflects a like status. Each takes the items and
 * a dismiss action and returns the built IUIElement.
 */
using System;
using System.Collections.Generic;
using Communication.Galaxie;
using Galaxie.Core.Data.Model;
using Stingray.UI.Menu;
using Stingray.UI.Widget;

namespace Galaxie.Core.Service
{
    public interface IContextualMenuViewBuilder
    {
        IUIElement CreateChannelInfoMenu(IList<PopupMenuItem> popupMenuItems, Channel channel, Action dismissAction);

        IUIElement CreateGenericHeaderMenu(IList<PopupMenuItem> popupMenuItems, string headerTitle, Action dismissAction);

        IUIElement CreateGenericMenu(IList<PopupMenuItem> popupMenuItems, Action dismissAction);

        IUIElement CreateLikableHeaderMenu(IList<PopupMenuItem> popupMenuItems, string headerTitle, LikeStatus likeStatus, Action dismissAction);
    }
}
