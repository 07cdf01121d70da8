/*
 * Fills a channel description page from its model and styles it by device type. The header gets
 * the channel name, the picture gets the channel icon address, and the view also gets the
 * description text and the curator. The channel's filter tags are wired to the model's
 * GotoChannelFilter action. The Channel property reads and writes straight through to the model.
 */
using System.Collections.Immutable;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.DeepLink;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Resources;
using Stingray.UI.Controller;
using Stingray.UI.Device;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller.ChannelInfoController
{
    public class ChannelDescriptionController : GalaxieController<ChannelInfoChannelDescriptionModel, IChannelInfoDescriptionView>, IChannelInfoPageController
    {
        public const int CHANNEL_MAX_NB_LINES = 4;

        public ChannelDescriptionController(ChannelInfoChannelDescriptionModel model, IChannelInfoDescriptionView viewHolder, ControllerConstructorParams constructorParams) : base(model, viewHolder, constructorParams)
        {
        }

        public override string Title => Strings.Description;

        public Channel Channel
        {
            get => Model.Channel;
            set => Model.Channel = value;
        }
        
        protected virtual void CreateListBehaviour()
        {
            
        }
        
        protected override void SetupView()
        {
            base.SetupView();
            ViewHolder.DescriptionHeader = Model.Channel.Name;
            // The null-conditional chain passes null to SetPictureUrl when the icon or its Uri is
            // missing, instead of throwing.
            ViewHolder.SetPictureUrl(Model.ChannelIcon?.Uri?.AbsoluteUri);
            ViewHolder.DescriptionText = Model.ChannelDescription;
            ViewHolder.Curator = Model.ChannelCurator;
            // Model.Channel is already dereferenced at the header line, so it must be non-null
            // before setup. ImmutableList.ToImmutableList throws ArgumentNullException if
            // ChannelFilterTags is null.
            ViewHolder.SetChannelFilterTags(ImmutableList.ToImmutableList(Model.Channel.ChannelFilterTags), Model.GotoChannelFilter);

            // On tablets, the early return skips the dark Background, so tablets show a plain
            // white view and phones get Background.Dark instead.
            if (DeviceUtils.IsTablet)
            {
                View.BackgroundColor = Colors.White;
                return;
            }

            Background = Background.Dark;
        }

    }
}
