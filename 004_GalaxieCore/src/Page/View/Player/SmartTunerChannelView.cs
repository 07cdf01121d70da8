/*
 * Shows one channel as a cover image beside a vertical column holding a decorated name line and a
 * description, positioned by a constraint set. The constructor creates and adds the elements, then
 * connects them so the image sits at the left margin and the text column runs from the image to
 * the right edge. Setting Channel refreshes every element through UpdateUI and points the binding
 * at that channel. Afterwards, SmartState or LikeStatus changes queue UpdateIcons on the UI
 * thread, and UpdateIcons redraws the name line only when the like status differs from the one
 * last drawn.
 */
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Text;
using Stingray.UI.Device;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style.Interface;
using System;

namespace Galaxie.Core.Page.View.Player
{
    public sealed class SmartTunerChannelView : ConstraintContainer
    {
        // Views.
        private readonly IImageElement channelCoverImage;
        private readonly ITextElement channelDescription;
        private readonly ITextElement channelName;
        private readonly DecoratedTitleInfo decoratedChannelInfo;

        // Data.
        private Channel currentChannel;

        // Property Binding
        private Binding binding = new Binding();

        // Size.
        private static readonly int CHANNEL_COVER_IMAGE_DIMENSION = DeviceUtils.IsTablet ? 80 : 66;
        /// <summary>
        /// These sizes are chosen once, when the class is initialized, with larger values on
        /// tablets.
        /// </summary>
        private static readonly int CHANNEL_INFO_DESCRIPTION_FONT_SIZE = DeviceUtils.IsTablet ? 14 : 12;
        private static readonly int CHANNEL_INFO_MARGIN = DeviceUtils.IsTablet ? 20 : 12;
        private static readonly int CHANNEL_INFO_NAME_FONT_SIZE = DeviceUtils.IsTablet ? 20 : 14;

        public SmartTunerChannelView(IUIThreadQueue uiThreadQueue)
        {
            // The queue is captured by the binding callbacks at the end of the constructor, so it
            // is checked before anything is built.
            if (uiThreadQueue == null) throw new ArgumentNullException(nameof(uiThreadQueue));

            // CHANNEL_COVER_IMAGE_VIEW
            channelCoverImage = new ImageElement
            {
                Height = CHANNEL_COVER_IMAGE_DIMENSION,
                Width = CHANNEL_COVER_IMAGE_DIMENSION,
                ContentMode = Stingray.UI.Widget.ContentMode.SCALE_TO_FIT,
                VerticalLayoutGravity = Stingray.UI.Property.Interface.LayoutGravity.CENTER
            };

            AddChild(channelCoverImage);

            channelName = new TextElement
            {
                HeightMode = Stingray.UI.Property.Interface.SizeMode.WRAP_CONTENT,
                WidthMode = Stingray.UI.Property.Interface.SizeMode.MATCH_CONSTRAINT,
                Lines = 1,
                LineBreak = LineBreak.WORD_WRAP,
                TextAlignment = TextAlignment.CENTER
            };

            // This object is never added as a child: it collects name, number and like status with
            // separate fonts and colors and is turned into channelName's attributed text.
            decoratedChannelInfo = new DecoratedTitleInfo
            {
                NameAttributes = new TextAttributes
                {
                    Font = Fonts.SEMIBOLD.WithSize(CHANNEL_INFO_NAME_FONT_SIZE),
                    TextColor = Colors.GrayDark4D
                },
                NumberAttributes = new TextAttributes
                {
                    Font = Fonts.NORMAL.WithSize(CHANNEL_INFO_NAME_FONT_SIZE),
                    TextColor = Colors.GrayLight7D
                },
                LikeStatusAttributes = new TextAttributes
                {
                    Font = Fonts.ICONS.WithSize(CHANNEL_INFO_NAME_FONT_SIZE),
                    TextColor = Colors.RedHeartColor
                }
            };

            AddChild(channelName);

            channelDescription = new TextElement
            {
                HeightMode = Stingray.UI.Property.Interface.SizeMode.WRAP_CONTENT,
                WidthMode = Stingray.UI.Property.Interface.SizeMode.MATCH_CONSTRAINT,
                TextColor = Colors.GrayLight7D,
                Font = Fonts.NORMAL.WithSize(CHANNEL_INFO_DESCRIPTION_FONT_SIZE),
                Lines = 3,
                LineBreak = LineBreak.WORD_WRAP,
                TextAlignment = TextAlignment.CENTER
            };

            AddChild(channelDescription);

            // CHANNEL_TEXTS.
            ChainElement channelTexts = new ChainElement
            {
                HeightMode = Stingray.UI.Property.Interface.SizeMode.MATCH_PARENT,
                Gravity = Stingray.UI.Property.Interface.Gravity.TOP,
                Orientation = Stingray.UI.Property.Interface.Orientation.VERTICAL,
                ChainSpread = ChainSpread.SPREAD_INSIDE
            };

            AddChild(channelTexts);

            SCConstraintSet set = new SCConstraintSet();
            // The set starts from this container's current constraints, so it is built only after
            // all four elements have been added.
            set.Clone(this);
            set.ConstrainWidth(channelTexts, -1);
            set.ConstrainWidth(channelName, -1);
            set.ConstrainWidth(channelDescription, -1);

            // The image is pinned at the left margin, and the text column starts one margin to the
            // right of the image.
            set.Connect(channelCoverImage, ConstraintSide.LEFT, null, ConstraintSide.LEFT, CHANNEL_INFO_MARGIN);
            set.Connect(channelTexts, ConstraintSide.LEFT, channelCoverImage, ConstraintSide.RIGHT,
                CHANNEL_INFO_MARGIN);

            set.Connect(channelTexts, ConstraintSide.RIGHT, null, ConstraintSide.RIGHT, 0);
            // The name and description both span the full width of the text column, which ends at
            // the container's right edge.
            set.Connect(channelName, ConstraintSide.LEFT, channelTexts, ConstraintSide.LEFT, 0);
            set.Connect(channelName, ConstraintSide.RIGHT, channelTexts, ConstraintSide.RIGHT, 0);
            set.Connect(channelDescription, ConstraintSide.LEFT, channelTexts, ConstraintSide.LEFT, 0);
            set.Connect(channelDescription, ConstraintSide.RIGHT, channelTexts, ConstraintSide.RIGHT, 0);

            // Create chain.
            set.CreateChain(channelTexts, new IUIElement[] {channelName, channelDescription}, null);

            // Applied last, once every element is a child and every connection has been recorded.
            set.ApplyTo(this);

            // Either property change queues UpdateIcons onto the UI thread instead of updating the
            // elements from the notifying callback.
            binding.Bind<Channel>(channel => channel.SmartState, () => { uiThreadQueue.Call(UpdateIcons); });
            binding.Bind<Channel>(channel => channel.LikeStatus, () => { uiThreadQueue.Call(UpdateIcons); });
        }

        public Channel Channel
        {
            get => currentChannel;
            set
            {
                // Content is rebuilt only when a different value is assigned.
                if (currentChannel != value)
                {
                    currentChannel = value;
                    UpdateUI();
                }

                // This is assigned even when the channel is unchanged.
                binding.BindingSource = currentChannel;
            }
        }

        /// <summary>
        /// With no channel, the name and description become empty and the cover image is cleared.
        /// </summary>
        public void UpdateUI()
        {
            UpdateDecoratedText();
            // Channel description.
            channelDescription.Text = currentChannel?.ChannelDescription ?? "";

            ImageData channelIcon = null;
            // Without a channel the lookup is skipped, so channelIcon stays null and the image is
            // removed below.
            currentChannel?.Icons.Images.TryGetValue(Communication.Galaxie.DataOption.CoverArt, out channelIcon);

            // The cover-art entry's absolute URI is used to load the image.
            channelCoverImage.Image =
                channelIcon != null ? Stingray.UI.Widget.Image.FromUrl(channelIcon.Uri.AbsoluteUri) : null;
        }

        protected override void Dispose(bool disposing)
        {
            // The binding and the channel reference are released only on explicit disposal, while
            // the base class is disposed in both cases.
            if (disposing)
            {
                binding?.Dispose();
                binding = null;

                currentChannel = null;
            }

            base.Dispose(disposing);
        }


        /// <summary>
        /// A null channel clears only the visible name. The decorated info keeps its old values,
        /// which UpdateIcons never reads in that case.
        /// </summary>
        private void UpdateDecoratedText()
        {
            if (currentChannel == null)
            {
                channelName.Text = "";
                return;
            }

            decoratedChannelInfo.Name = currentChannel.Name;
            decoratedChannelInfo.Number = currentChannel.Number;
            decoratedChannelInfo.LikeStatus = currentChannel.LikeStatus;
            channelName.AttributedText = channelName.MakeAttributedText(decoratedChannelInfo);
        }

        private void UpdateIcons()
        {
            // The comparison is against the like status last rendered. For example, if "liked" is
            // already drawn and a SmartState change arrives while the channel is still liked,
            // nothing is rebuilt.
            if (currentChannel != null && decoratedChannelInfo.LikeStatus != currentChannel.LikeStatus)
            {
                decoratedChannelInfo.LikeStatus = currentChannel.LikeStatus;
                channelName.AttributedText = channelName.MakeAttributedText(decoratedChannelInfo);
            }
        }
    }
}
