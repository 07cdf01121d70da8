/*
 * Builds and fills a channel description screen: a vertical scroll holding a padded stack with a
 * square picture, a header, clickable filter tag chips, a description body and a curator credit.
 * CreateView must run first, because it creates every element that the setters and properties
 * later write to. The controller then pushes data through SetPictureUrl, SetChannelFilterTags and
 * the text properties, and each of these writes straight into its matching element. Tag chips are
 * created on demand, and a click on a chip calls back with the tag that chip shows.
 */
using System;
using System.Collections.Immutable;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Controller;
using Galaxie.Core.Resources;
using Stingray.UI.Device;
using Stingray.UI.Graphic;

using Stingray.UI.Widget;
using Stingray.UI.Widget.Style;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.View.ChannelInfoViews
{
    public class ChannelInfoDescriptionView : Controller.ChannelInfoController.IChannelInfoDescriptionView, IViewHolder, IDisposable
    {
        const int LIST_PADDING = 20;
        /// <summary>
        /// Halves the picture side. It is multiplied by the device ratio chosen in CreateView.
        /// </summary>
        const float SCREEN_RATIO = .5f;
        const int TAGS_MAX_NB_LINES = 4;
        const int TAG_HEIGHT = 30;
        const int TAG_SIDE_PADDING = 5;
        const int TAGS_SPACING = 10;

        IScrollElement contentView;
        ITextElement curatedBy;
        ITextElement curator;
        ITextElement descriptionHeader;
        ITextElement descriptionText;
        IImageElement picture;
        UIElementStackContainer stackView;
        MultilineStackElement channelFilterTagsContainer;

        public Stingray.UI.Widget.IUIElement CreateView()
        {
            // The scroll element fills its parent, while the stack inside it wraps its content, so
            // content taller than the screen can be scrolled.
            contentView = new VerticalScrollElement()
            {
                WidthMode = Stingray.UI.Property.Interface.SizeMode.MatchParent,
                HeightMode = Stingray.UI.Property.Interface.SizeMode.MatchParent
            };

            stackView = new UIElementStackContainer()
            {
                PaddingRight = 24,
                PaddingLeft = 24,
                PaddingTop = 24,
                PaddingBottom = 24,
                WidthMode = Stingray.UI.Property.Interface.SizeMode.MatchParent,
                HeightMode = Stingray.UI.Property.Interface.SizeMode.WrapContent
            };
            contentView.AddChild(stackView);

            // For example, with a shorter screen side of 800, a tablet gets (int)(800 * .58 * .5)
            // = 232 as the picture side, and a phone gets 400.
            float ratio = DeviceUtils.IsTablet ? .58f : 1;
            var imageSide = (int)(DefaultStyles.ScreenShorterSide * ratio * SCREEN_RATIO);
            picture = new ImageElement()
            {
                Width = imageSide,
                Height = imageSide,
                HorizontalLayoutGravity = Stingray.UI.Property.Interface.LayoutGravity.Center
            };
            stackView.AddChild(picture);

            descriptionHeader = new TextElement()
            {
                PaddingTop = LIST_PADDING,
                PaddingBottom = LIST_PADDING,
                Font = Fonts.SEMIBOLD.WithSize(FontDimensions.LARGE_FONT_SIZE),
                TextAlignment = TextAlignment.Center,
                TextColor = DeviceUtils.IsTablet ? Colors.GrayDark4D : Colors.White,
                WidthMode = Stingray.UI.Property.Interface.SizeMode.MatchParent
            };
            stackView.AddChild(descriptionHeader);

            // Lines is set to TAGS_MAX_NB_LINES, and both the gap between chips and the gap
            // between rows use TAGS_SPACING.
            channelFilterTagsContainer = new MultilineStackElement()
            {
                WidthMode = Stingray.UI.Property.Interface.SizeMode.MatchParent,
                HeightMode = Stingray.UI.Property.Interface.SizeMode.WrapContent,
                InteritemSpacing = TAGS_SPACING,
                LineSpacing = TAGS_SPACING,
                Lines = TAGS_MAX_NB_LINES,
                HorizontalLayoutGravity = Stingray.UI.Property.Interface.LayoutGravity.Center
            };
            stackView.AddChild(channelFilterTagsContainer);

            descriptionText = new TextElement()
            {
                PaddingBottom = LIST_PADDING,
                Font = Fonts.LIGHT.WithSize(FontDimensions.MEDIUM_FONT_SIZE),
                TextAlignment = TextAlignment.Center,
                TextColor = DeviceUtils.IsTablet ? Colors.GrayDark4D : Colors.White,
                WidthMode = Stingray.UI.Property.Interface.SizeMode.MatchParent
            };
            stackView.AddChild(descriptionText);

            // This label's text is fixed here. Only the curator name below is set later, through
            // Curator.
            curatedBy = new TextElement()
            {
                PaddingTop = LIST_PADDING,
                Font = Fonts.LIGHT.WithSize(FontDimensions.MEDIUM_FONT_SIZE),
                TextAlignment = TextAlignment.Center,
                TextColor = Colors.GrayLight7D,
                WidthMode = Stingray.UI.Property.Interface.SizeMode.MatchParent,
                Text = Strings.CuratedBy
            };
            stackView.AddChild(curatedBy);

            curator = new TextElement()
            {
                Font = Fonts.NORMAL.WithSize(FontDimensions.MEDIUM_FONT_SIZE),
                TextAlignment = TextAlignment.Center,
                TextColor = Colors.StingrayBlue,
                WidthMode = Stingray.UI.Property.Interface.SizeMode.MatchParent
            };
            stackView.AddChild(curator);

            // The scroll element is the root that is returned. The fields keep references to the
            // children so the setters can update them after layout.
            return contentView;
        }

        public void Dispose()
        {
            // Calls the protected overload, which does nothing in this class; a subclass can
            // override it to release its own resources.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void SetChannelFilterTags(ImmutableList<ChannelFilterTag> filterTags, Action<ChannelFilterTag> gotoChannelFilter)
        {
            // Bottom padding is added only when there are tags, so an empty list leaves no gap.
            // Each call appends chips and does not remove chips added earlier.
            channelFilterTagsContainer.PaddingBottom = filterTags.Count > 0 ? 24 : 0;
            foreach (ChannelFilterTag tag in filterTags)
            {
                // Since C# 5, a foreach variable is fresh on each iteration, so each lambda passes
                // its own tag to gotoChannelFilter and not the last one.
                AddChannelFilterTags(tag.Name, () => gotoChannelFilter(tag));
            }
        }

        public void SetPictureUrl(string url)
        {
            picture.Image = Image.FromUrl(url);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        void AddChannelFilterTags(string text, Action buttonAction)
        {
            // The chip has a fixed height of 30, and its width wraps the text plus 5 on each side.
            // It has a transparent fill and a half-opacity one-pixel border with rounded corners.
            var channelFilterTag = new TextElement()
            {
                Height = TAG_HEIGHT,
                WidthMode = Stingray.UI.Property.Interface.SizeMode.WrapContent,
                Text = text,
                TextColor = DeviceUtils.IsTablet ? Colors.GrayDark4D : Colors.White,
                Font = Fonts.SEMIBOLD.WithSize(FontDimensions.MEDIUM_FONT_SIZE),
                BackgroundColor = Color.TRANSPARENT,
                PaddingLeft = TAG_SIDE_PADDING,
                PaddingRight = TAG_SIDE_PADDING,
                CornerRadius = 3,
                BorderWidth = 1,
                BorderColor = DeviceUtils.IsTablet ? Colors.GrayDark4DAlpha50 : Colors.White.WithAlpha(.5f)
            };

            channelFilterTag.SetClickAction(buttonAction, true);
            channelFilterTagsContainer.AddChild(channelFilterTag);
        }

        public string Curator
        {
            get => curator.Text;
            set
            {
                // Null or empty hides both labels and zeroes their heights and bottom paddings so
                // they take no space. The old curator text is kept, so the getter still returns
                // it.
                if (string.IsNullOrEmpty(value))
                {
                    curator.Visibility = Stingray.UI.Property.Interface.Visibility.Gone;
                    curator.Height = 0;
                    curator.PaddingBottom = 0;
                    curatedBy.Visibility = Stingray.UI.Property.Interface.Visibility.Gone;
                    curatedBy.Height = 0;
                    curatedBy.PaddingBottom = 0;
                }
                else
                {
                    // This branch only sets the text and does not restore visibility or height, so
                    // once the labels are hidden they stay hidden.
                    curator.Text = value;
                }
            }
        }

        public string DescriptionHeader
        {
            get => descriptionHeader.Text;
            // A direct pass-through to the header element, with no handling of empty values.
            set => descriptionHeader.Text = value;
        }

        public string DescriptionText
        {
            get => descriptionText.Text;
            set => descriptionText.Text = value;
        }
    }
}
