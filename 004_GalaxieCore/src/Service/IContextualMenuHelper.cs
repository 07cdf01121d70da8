/*
 * Shows popup menus at an anchor: for a channel's option button, plain, with a header, or with a
 * header that reflects a like status. Every show call animates unless told otherwise.
 * SetLikeableUi picks between two image assets for a like icon from the like status.
 */
using System.Collections.Generic;
using Communication.Galaxie;
using Galaxie.Core.Data.Model;
using Stingray.UI.Menu;
using Stingray.UI.Widget;

namespace Galaxie.Core.Service
{
    public interface IContextualMenuHelper
    {
        void OnChannelOptionButtonClicked(IList<PopupMenuItem> popupItems, Channel channel, IAnchor anchor, bool animated = true);

        void SetLikeableUi(IImageElement likeIcon, LikeStatus likeStatus, string likedAsset, string otherwiseAsset);

        void ShowGenericPopupMenu(IList<PopupMenuItem> popupItems, IAnchor anchor, bool animated = true);

        void ShowGenericPopupMenuWithHeader(IList<PopupMenuItem> popupItems, string headerTitle, IAnchor anchor, bool animated = true);
        
        void ShowGenericPopupMenuWithLikeableHeader(IList<PopupMenuItem> popupItems, string headerTitle, LikeStatus likeStatus, IAnchor anchor, bool animated = true);
    }
}
