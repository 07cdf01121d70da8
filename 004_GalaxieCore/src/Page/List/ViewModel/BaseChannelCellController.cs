/*
 * Shared controller for full channel rows. On top of the compact bindings for name, number, like
 * status and smart state, it binds the channel's cover image and description, and binds the
 * channel-type badge for one brand only. Subclasses only choose the concrete view passed to the
 * constructor. Each update method writes straight to the view, and a null value resets that field,
 * except for the cover case noted below.
 */
using Galaxie.Core.Constant;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Setup;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.List.ViewModel;

public abstract class BaseChannelCellController : CompactChannelCellController
{
    /// <summary>
    /// Used in place of a blank description, so the label always holds these line breaks rather
    /// than empty text.
    /// </summary>
    private const string EMPTY_DESCRIPTION = "\n\n\n";

    private readonly IChannelCellView channelCellView;
    private CellTheme theme;

    public CellTheme Theme
    {
        get => theme;
        set
        {
            theme = value;
            // ChannelCellView returns the same view that was passed to the constructor, so the
            // theme reaches the view this class writes to.
            ChannelCellView.Theme = theme;
        }
    }

    protected BaseChannelCellController(IChannelCellView channelCellView)
    {
        this.channelCellView = channelCellView;
    }

    protected override ICompactChannelCellView ChannelCellView => channelCellView;

    protected override void DoBinding(Stingray.UI.Utils.Binding bindingView)
    {
        // The base bindings must stay, because they keep the channel's name, number, like status
        // and smart state text current.
        base.DoBinding(bindingView);
        bindingView.Bind<Channel, ImageResource>(c => c.Icons, UpdateCover);
        bindingView.Bind<Channel, string>(c => c.ChannelDescription, UpdateChannelDescription);

        // The channel-type badge is bound only for the Dorlenor brand. In other brands the badge
        // is never set.
        if (AppInformation.Brand == Communication.Galaxie.AppBrand.Dorlenor)
        {
            bindingView.Bind<Channel, Communication.Galaxie.ChannelType?>(c => c.ChannelType, UpdateChannelType);
        }
    }

    protected override void OnCellCreated()
    {
        base.OnCellCreated();
        // Set at creation so the label is not empty before the first description value is bound.
        channelCellView.DescriptionLabel.Text = EMPTY_DESCRIPTION;
    }

    private void UpdateChannelDescription(string old, string newDescription)
    {
        channelCellView.DescriptionLabel.Text = string.IsNullOrEmpty(newDescription) ? EMPTY_DESCRIPTION : newDescription;
    }

    private void UpdateChannelType(Communication.Galaxie.ChannelType? old, Communication.Galaxie.ChannelType? value)
    {
        if (value != null)
        {
            // A null type clears the badge, so a recycled cell does not keep the badge of an
            // earlier channel.
            channelCellView.BadgeIcon.Image = Image.FromResource(ModelUtils.GetChannelTypeImage(value.Value));
        }
        else
        {
            channelCellView.BadgeIcon.Image = null;
        }
    }

    private void UpdateCover(ImageResource old, ImageResource newResource)
    {
        if (newResource != null)
        {
            // Only the ImageList entry is used. If the resource has no such entry, the cover keeps
            // whatever image it showed before.
            newResource.Images.TryGetValue(Communication.Galaxie.DataOption.ImageList, out var imageData);

            if (imageData != null)
            {
                channelCellView.Cover.Image = Image.FromUrl(imageData.Uri.AbsoluteUri);
            }
        }
        else
        {
            // A null resource clears the cover.
            channelCellView.Cover.Image = null;
        }
    }    
}
