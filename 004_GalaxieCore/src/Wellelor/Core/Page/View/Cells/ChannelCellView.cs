/*
 * Builds a channel list cell with these parts: a square cover image, a badge placed over its left
 * side, a one-line channel title and a two-line description stacked in a vertical chain, and an
 * accessory button on the right. CreateCellComponents creates and adds every element, then calls
 * CreateAccessoryItem, then ApplyConstraints. ApplyConstraints needs the labels, the chain and
 * PopupMenuAnchor to exist already. UpdateChannelAttributedText later reuses the styled
 * DecoratedTitleInfo built during creation to render a channel's name, number and like status as
 * one attributed string.
 */
using Galaxie.Core.Constant;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.List.ViewModel;
using Galaxie.Core.Page.Text;
using Stingray.UI.Device;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.View.Cells
{
    public class ChannelCellView : CrossCellWithAccessoryViewHolder, IChannelCellView, ICompactChannelCellView, ICrossCellWithAccessoryViewHolder
    {
        public const int DEFAULT_IMAGE_HEIGHT = 67;
        public const int DEFAULT_IMAGE_PADDING = 12;
        public const int DEFAULT_LARGE_IMAGE_HEIGHT = 80;
        public const int DEFAULT_LARGE_IMAGE_PADDING = 20;

        /// <summary>
        /// The tablet and phone values are chosen once, when the type initializes, from
        /// DeviceUtils.IsTablet, so every cell shares the same sizes.
        /// </summary>
        public static readonly int CHANNEL_INFO_DESCRIPTION_FONT_SIZE = DeviceUtils.IsTablet ? 14 : 12;

        /// <summary>
        /// Used for both the cover's width and its height, so the cover is square: 80 on tablet, 66
        /// on phone.
        /// </summary>
        private static readonly int CHANNEL_COVER_IMAGE_DIMENSION = DeviceUtils.IsTablet ? 80 : 66;
        private static readonly int CHANNEL_INFO_MARGIN = DeviceUtils.IsTablet ? 20 : 12;
        private static readonly int CHANNEL_INFO_NAME_FONT_SIZE = DeviceUtils.IsTablet ? 20 : 14;

        public IImageElement BadgeIcon { get; private set; }

        public ITextElement ChannelLabel { get; private set; }

        public IImageElement Cover { get; private set; }

        public ITextElement DescriptionLabel { get; private set; }

        /// <summary>
        /// Read only while CreateCellComponents builds the title style, so it must be set before
        /// that runs; changing it later does not recolor an existing cell's title.
        /// </summary>
        public CellTheme Theme { get; set; }

        /// <summary>
        /// Holds the title fonts and colors set up once at creation; each update only overwrites
        /// Name, Number and LikeStatus and renders it again.
        /// </summary>
        private DecoratedTitleInfo decoratedChannelInfo;
        private ChainElement textChain;

        /// <summary>
        /// Requires CreateCellComponents to have run, since ChannelLabel and decoratedChannelInfo
        /// are null until then. The accessibility label joins name and description with a bare dot,
        /// so "Jazz" and "Smooth" give "Jazz.Smooth". The description is not written to
        /// DescriptionLabel here.
        /// </summary>
        public void UpdateChannelAttributedText(Channel channel)
        {
            // A null channel only empties the title; the accessibility label and the values in
            // decoratedChannelInfo stay from the previous channel.
            if (channel == null)
            {
                ChannelLabel.Text = "";
                return;
            }

            decoratedChannelInfo.Name = channel.Name;
            SetAccessibilityLabel(channel.Name + "." + channel.ChannelDescription);
            decoratedChannelInfo.Number = channel.Number;
            decoratedChannelInfo.LikeStatus = channel.LikeStatus;

            ChannelLabel.AttributedText = ChannelLabel.MakeAttributedText(decoratedChannelInfo);
        }

        /// <summary>
        /// Builds the same contextual menu button as the base class, and its clicks go to
        /// OnAccessoryClicked, which raises AccessoryClicked. EditChannelMixCellView overrides this
        /// again to put a minus button in the same slot.
        /// </summary>
        protected override void CreateAccessoryItem()
        {
            PopupMenuAnchor = CellViewUtils.CreateContextualMenuAccessoryButton();
            PopupMenuAnchor.SetClickAction(OnAccessoryClicked, true);
            CellView.AddChild(PopupMenuAnchor);
        }

        protected override void CreateCellComponents()
        {
            Cover = new ImageElement()
            {
                Height = CHANNEL_COVER_IMAGE_DIMENSION,
                Width = CHANNEL_COVER_IMAGE_DIMENSION,
                ContentMode = ContentMode.AspectFit,
                VerticalLayoutGravity = LayoutGravity.CenterVertical,
            };
            CellView.AddChild(Cover);

            BadgeIcon = new ImageElement()
            {
                HeightMode = SizeMode.WrapContent,
                WidthMode = SizeMode.WrapContent,
                ContentMode = ContentMode.AspectFit,
                VerticalLayoutGravity = LayoutGravity.Top,
                HorizontalLayoutGravity = LayoutGravity.Left,
            };
            CellView.AddChild(BadgeIcon);

            ChannelLabel = new TextElement
            {
                HeightMode = SizeMode.WrapContent,
                WidthMode = SizeMode.Fixed,
                Lines = 1,
                LineBreak = LineBreak.TruncateTail,
                TextAlignment = TextAlignment.Left,
            };
            // The name color depends on Theme at this moment: white for DARK, dark gray otherwise.
            // The number and like-status parts share the name's font size but keep fixed colors,
            // and the like status uses the icon font.
            decoratedChannelInfo = new DecoratedTitleInfo()
            {
                NameAttributes = new TextAttributes()
                {
                    Font = Constant.UI.Fonts.SEMIBOLD.WithSize(CHANNEL_INFO_NAME_FONT_SIZE),
                    TextColor = Theme == CellTheme.DARK ? Colors.White: Colors.GrayDark4D,
                },
                NumberAttributes = new TextAttributes()
                {
                    Font = Constant.UI.Fonts.NORMAL.WithSize(CHANNEL_INFO_NAME_FONT_SIZE),
                    TextColor = Colors.GrayLight7D,
                },
                LikeStatusAttributes = new TextAttributes()
                {
                    Font = Constant.UI.Fonts.ICONS.WithSize(CHANNEL_INFO_NAME_FONT_SIZE),
                    TextColor = Colors.RedHeartColor,
                }
            };
            CellView.AddChild(ChannelLabel);

            DescriptionLabel = new TextElement()
            {
                HeightMode = SizeMode.WrapContent,
                WidthMode = SizeMode.Fixed,
                TextColor = Colors.GrayLight7D,
                Font = Constant.UI.Fonts.NORMAL.WithSize(CHANNEL_INFO_DESCRIPTION_FONT_SIZE),
                Lines = 2,
                LineBreak = LineBreak.TruncateTail,
                TextAlignment = TextAlignment.Left,
            };
            CellView.AddChild(DescriptionLabel);

            // Must come before ApplyConstraints, which connects the text chain's right edge to
            // PopupMenuAnchor.
            CreateAccessoryItem();

            // A vertical chain that spreads the title and description over the cell's full height,
            // with spacing 7 between them.
            textChain = new ChainElement
            {
                HeightMode = SizeMode.MatchParent,
                Gravity = Stingray.UI.Property.Interface.Gravity.Left,
                Orientation = Orientation.Vertical,
                Spacing = 7,
                ChainSpread = ChainSpread.Spread,
            };
            CellView.AddChild(textChain);

            ApplyConstraints();
        }

        /// <summary>
        /// Clones the current children of CellView, so every element must already be added. A null
        /// target connects to the cell's own edge. On phone the cover runs from 12 to 78 and the
        /// text chain starts at 90. On tablet the cover runs from 20 to 100 and the text starts at
        /// 120.
        /// </summary>
        private void ApplyConstraints()
        {
            var constraintSet = new SCConstraintSet();
            constraintSet.Clone(CellView);
            // MATCH_CONSTRAINT lets the left and right connections below set these widths instead
            // of the elements' own size modes.
            constraintSet.ConstrainWidth(textChain, UIElement.MATCH_CONSTRAINT);
            constraintSet.ConstrainWidth(ChannelLabel, UIElement.MATCH_CONSTRAINT);
            constraintSet.ConstrainWidth(DescriptionLabel, UIElement.MATCH_CONSTRAINT);

            constraintSet.Connect(Cover, ConstraintSide.Left, null, ConstraintSide.Left, CHANNEL_INFO_MARGIN);
            // The badge shares the cover's left inset and sits one margin below the cell's top
            // edge, independent of the vertically centered cover.
            constraintSet.Connect(BadgeIcon, ConstraintSide.Left, null, ConstraintSide.Left, CHANNEL_INFO_MARGIN);
            constraintSet.Connect(BadgeIcon, ConstraintSide.Top, null, ConstraintSide.Top, CHANNEL_INFO_MARGIN);

            constraintSet.Connect(textChain, ConstraintSide.Left, Cover, ConstraintSide.Right, CHANNEL_INFO_MARGIN);
            // The text region ends exactly where the accessory button begins, and the button sits
            // flush against the cell's right edge.
            constraintSet.Connect(textChain, ConstraintSide.Right, PopupMenuAnchor, ConstraintSide.Left, 0);

            constraintSet.Connect(PopupMenuAnchor, ConstraintSide.Right, null, ConstraintSide.Right, 0);

            constraintSet.Connect(ChannelLabel, ConstraintSide.Left, textChain, ConstraintSide.Left, 0);
            constraintSet.Connect(ChannelLabel, ConstraintSide.Right, textChain, ConstraintSide.Right, 0);

            constraintSet.Connect(DescriptionLabel, ConstraintSide.Left, textChain, ConstraintSide.Left, 0);
            constraintSet.Connect(DescriptionLabel, ConstraintSide.Right, textChain, ConstraintSide.Right, 0);

            // Links both labels into textChain so they are laid out one above the other, spread
            // over its height.
            constraintSet.CreateChain(textChain, new IUIElement[] { ChannelLabel, DescriptionLabel }, null);

            constraintSet.ApplyTo(CellView);
        }
    }
}
