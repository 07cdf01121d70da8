/*
 * Renders one entry of a channel filter list, where a tag is either a parent with an expand arrow
 * or an indented child. UpdateTag sets the text, accessibility label, arrow and font from the
 * model whenever the tag changes. SetBindingSource replaces the model's PrimaryAction with a
 * closure that reports the tag to OnTagClickedAction and then redraws the arrow, so the owner's
 * callback runs before the arrow is read. OnCellCreated caches the text and image elements, and
 * both the closure and UpdateTag rely on it having run first.
 */
using System;
using System.ComponentModel;
using Galaxie.Core.Constant;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.List.Model;
using Galaxie.Core.Page.View.Cells;
using Stingray.UI.Menu;
using Stingray.UI.Property.Interface;
using Stingray.UI.Utils;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.List.ViewModel;

public class ChannelFilterCellController : StingrayCellController
{
    /// <summary>
    /// Left padding given to child tags. Every other tag gets 0.
    /// </summary>
    private const int CHILD_LEFT_PADDING = 20;

    private readonly IChannelFilterCellView channelFilterCellView = new ChannelFilterCellView();

    private IImageElement expandImage;
    private ITextElement filterText;
    private CellTheme theme;

    public override ICellNativeView CellView => channelFilterCellView.View;

    public Action<ChannelFilterTag> OnTagClickedAction
    {
        get;
        set;
    }

    public CellTheme Theme
    {
        get => theme;
        set
        {
            theme = value;
            channelFilterCellView.Theme = theme;
        }
    }

    protected override ICellViewHolder CellViewHolder => channelFilterCellView;

    protected override void Dispose(bool disposing)
    {
        // Clears the owner's callback so the disposed cell no longer holds a reference to it.
        OnTagClickedAction = null;
        base.Dispose(disposing);
    }

    protected override void DoBinding(Binding bindingView)
    {
        bindingView.Bind<ChannelFilterCellModel>(a => a.ChannelFilterTag, UpdateTag);
    }

    protected override void OnCellCreated()
    {
        filterText = channelFilterCellView.FilterText;
        expandImage = channelFilterCellView.ExpandImage;
    }

    protected override void SetBindingSource(INotifyPropertyChanged source)
    {
        base.SetBindingSource(source);

        // Any PrimaryAction already on the model is overwritten each time a source is bound.
        ChannelFilterCellModel.PrimaryAction = (o) => {
            OnTagClickedAction?.Invoke(ChannelFilterCellModel.ChannelFilterTag);
            // Only an arrow that is already shown gets redrawn, so child and non-parent rows stay
            // without one. The arrow shows IsExpanded as it stands after the callback has run.
            if (expandImage.Visibility == Visibility.Visible)
            {
                SetExpandedButton(ChannelFilterCellModel.ChannelFilterTag.IsExpanded);
            }
        };
    }

    private ChannelFilterCellModel ChannelFilterCellModel => (ChannelFilterCellModel)CellModel;

    private void SetExpandedButton(bool isExpanded)
    {
        expandImage.Visibility = Visibility.Visible;
        expandImage.Image = Image.FromResource(isExpanded ? Images.IconArrowUp : Images.IconArrowDown);
    }

    private void UpdateTag()
    {
        filterText.Text = ChannelFilterCellModel.Name;
        channelFilterCellView.SetAccessibilityLabel(ChannelFilterCellModel.Name);
        
        if (ChannelFilterCellModel.IsParent)
        {
            SetExpandedButton(ChannelFilterCellModel.ChannelFilterTag.IsExpanded);
        }
        else
        {
            expandImage.Visibility = Visibility.Gone;
        }

        // This check runs after the parent check. A tag that is both parent and child therefore
        // ends up with no arrow, 20 left padding and the light font.
        if (ChannelFilterCellModel.IsChild)
        {
            filterText.PaddingLeft = CHILD_LEFT_PADDING;
            filterText.Font = Fonts.LIGHT.WithSize(FontDimensions.XLARGE_FONT_SIZE);
            expandImage.Visibility = Visibility.Gone;
        }
        else
        {
            filterText.PaddingLeft = 0;
            filterText.Font = Fonts.SEMIBOLD.WithSize(FontDimensions.XLARGE_FONT_SIZE);
        }
    }
}
