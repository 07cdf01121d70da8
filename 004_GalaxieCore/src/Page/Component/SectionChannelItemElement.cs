/*
 * Shows one channel in a section row: its name, icon image, an optional badge and a liked state,
 * written onto a native channel item interface. A binding watches the channel's LikeStatus and
 * SmartState, and any change queues the liked-icon refresh on the UI thread. UpdateView fills
 * everything once, and only then attaches the channel to the binding.
 */
using Communication.Galaxie;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Setup;
using Stingray.UI.Factory;
using Stingray.UI.Core.API.Service;
using Stingray.UI.Property.Interface;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Component
{
    public class SectionChannelItemElement : SectionItemElement
    {
        private readonly IUIThreadQueue uiThread;

        private Channel bindChannel;
        private ISectionChannelItemProperty channelItemImp;
        private Binding binding = new Binding();

        public SectionChannelItemElement()
        {
            // Both properties route to the same handler, which re-reads only LikeStatus.
            binding.Bind<Channel>(m => m.LikeStatus, UpdateIconOnUI);
            binding.Bind<Channel>(m => m.SmartState, UpdateIconOnUI);

            // ItemImp is set by the base constructor, which runs before this body, so it is
            // already available here.
            channelItemImp = ItemImp.GetNativeInterface<ISectionChannelItemProperty>();

            uiThread = ServiceLocator.GetService<IUIThreadQueue>();
        }

        public bool ShowMenuOptions
        {
            get => channelItemImp.ShowMenuOptions;
            set => channelItemImp.ShowMenuOptions = value;
        }

        /// <summary>
        /// The channel must be non-null, because channel.Name is read before any check.
        /// </summary>
        public void UpdateView(Channel channel)
        {
            bindChannel = channel;
            channelItemImp.Name = channel.Name;
            AccessibilityType = ImportantForAccessibility.Yes;
            AccessibilityLabel = channelItemImp.Name;

            string imageUrl = null;
            // imageUrl stays null when Icons is null, when the key is missing or when the stored
            // entry is null, and the null is then written to ImageUrl.
            if (channel.Icons != null && channel.Icons.Images.TryGetValue(
                DataOption.IphoneHighRenina28932x20n, out ImageData imageData) && imageData != null)
            {
                imageUrl = imageData.Uri.AbsoluteUri;
            }

            // Assign badge only in reactNative
            if (AppInformation.Brand == AppBrand.ReactNative)
            {
                channelItemImp.BadgeImage = ModelUtils.GetChannelTypeImage(channel.ChannelType);
            }

            channelItemImp.ImageUrl = imageUrl;
            UpdateIcon();

            // Assigned after the direct UpdateIcon call, so the first state is drawn right away
            // and later changes arrive through UpdateIconOnUI.
            binding.BindingSource = channel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                bindChannel = null;
                binding?.Dispose();
                binding = null;
                channelItemImp = null;
            }

            base.Dispose(disposing);
        }

        private void UpdateIcon()
        {
            if (bindChannel != null)
            {
                channelItemImp.IsLiked = bindChannel.LikeStatus == LikeStatus.Like;
            }
        }

        private void UpdateIconOnUI()
        {
            // Binding notifications go through the UI thread queue instead of writing to the
            // native item directly.
            uiThread.Call(UpdateIcon);
        }
    }
}
