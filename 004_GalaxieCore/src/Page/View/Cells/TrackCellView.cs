/*
 * Renders one track row: an album cover on the left, a vertical stack of title, artist and album
 * text, and an accessory anchor on the right. CreateCellComponents builds every element and the
 * text styles once, then ApplyConstraints lays them out. The Update methods are then called with
 * old and new values to refresh single fields. Title and artist are kept in DecoratedTitleInfo
 * objects, which pair a name with a like status; each label is rebuilt from that object. Each
 * change to the title, artist name or album also rebuilds the accessibility label from the current
 * text of the three labels.
 */
using System;
using System.Collections.Generic;
using Communication.Galaxie;
using Galaxie.Core.Constant;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.List.ViewModel;
using Galaxie.Core.Page.Text;
using Galaxie.Core.Resources;
using Stingray.UI.Device;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.View.Cells
{
    public class TrackCellView : CrossCellWithAccessoryViewHolder,
        ITrackCellView
    {
        /// <summary>
        /// Cover side length is 80 on tablets and 66 on other devices; the cover is square.
        /// </summary>
        static readonly int ALBUM_COVER_IMAGE_DIMENSION = DeviceUtils.IsTablet ? DEFAULT_LARGE_IMAGE_HEIGHT : 66;
        /// <summary>
        /// Space to the left and right of the cover: 20 on tablets, 12 otherwise.
        /// </summary>
        static readonly int TRACK_INFO_MARGIN = DeviceUtils.IsTablet ? DEFAULT_LARGE_IMAGE_PADDING : DEFAULT_IMAGE_PADDING;
        const int TRACK_INFO_SPACING = 1;

        public const int DEFAULT_IMAGE_HEIGHT = 67;
        public const int DEFAULT_IMAGE_PADDING = 12;

        public const int DEFAULT_LARGE_IMAGE_HEIGHT = 80;
        public const int DEFAULT_LARGE_IMAGE_PADDING = 20;

        /// <summary>
        /// Current name, like status and text styles for the artist and title labels, so each
        /// update can rebuild the full styled text from one changed part.
        /// </summary>
        DecoratedTitleInfo decoratedArtist;
        DecoratedTitleInfo decoratedTrack;
        /// <summary>
        /// Vertical chain that holds the three text labels and sits between the cover and the
        /// accessory anchor.
        /// </summary>
        ChainElement textChain;

        public IUIElement Container => this.CellView;

        public ITextElement AlbumLabel { get; private set; }

        public ITextElement ArtistLabel { get; private set; }

        public IImageElement Cover { get; private set; }

        public bool IsAccessoryItemVisible { get; set; }

        public CellTheme Theme { get; set; }

        public ITextElement TitleLabel { get; private set; }

        /// <summary>
        /// newValue must not be null, because its Title and Covers are read directly.
        /// </summary>
        public void UpdateAlbum(Album oldValue, Album newValue)
        {
            AlbumLabel.Text = newValue.Title;

            // If no default cover is present the image is cleared, so a reused cell does not keep
            // showing the old cover.
            newValue.Covers.TryGetValue(DataOption.DataOptionDefaultOption, out ImageData image);

            if (image?.Uri != null)
            {
                // The cover is loaded from the absolute form of the default cover's Uri.
                Cover.Image = Image.FromUrl(image.Uri.AbsoluteUri);
            }
            else
            {
                Cover.Image = null;
            }

            UpdateAccessibilityLabel();
        }

        /// <summary>
        /// A null new status is ignored, so the last known status stays shown. The label is rebuilt
        /// only when the status actually changes.
        /// </summary>
        public void UpdateArtistLikeStatus(LikeStatus? oldValue, LikeStatus? newValue)
        {
            if (decoratedArtist.LikeStatus != newValue && newValue.HasValue)
            {
                decoratedArtist.LikeStatus = newValue.Value;
                ArtistLabel.AttributedText = ArtistLabel.MakeAttributedText(decoratedArtist);
            }
        }

        public void UpdateArtistName(string oldValue, string newValue)
        {
            if (decoratedArtist.Name != newValue)
            {
                // An empty or null name is stored as a single space. Because that is whitespace,
                // UpdateAccessibilityLabel leaves it out when it is the label's text.
                decoratedArtist.Name = string.IsNullOrEmpty(newValue) ? " " : newValue;

                ArtistLabel.AttributedText = ArtistLabel.MakeAttributedText(decoratedArtist);

                UpdateAccessibilityLabel();
            }
        }
        
        public void UpdateTrackLikeStatus(LikeStatus? oldValue, LikeStatus? newValue)
        {
            if (decoratedTrack.LikeStatus != newValue && newValue.HasValue)
            {
                decoratedTrack.LikeStatus = newValue.Value;
                TitleLabel.AttributedText = TitleLabel.MakeAttributedText(decoratedTrack);
            }
        }
        
        public void UpdateTrackTitle(string oldValue, string newValue)
        {
            if (decoratedTrack.Name != newValue)
            {
                // Same single-space placeholder as the artist name; for example, a track with no
                // title and artist "A" on album "B" reads as "A, B".
                decoratedTrack.Name = string.IsNullOrEmpty(newValue) ? " " : newValue;
                TitleLabel.AttributedText = TitleLabel.MakeAttributedText(decoratedTrack);

                UpdateAccessibilityLabel();
            }
        }

        /// <summary>
        /// Theme must be set before this runs. It is read only here to pick the title color: white
        /// for DarkTheme and dark gray for any other theme. Changing it later does not recolor the
        /// label.
        /// </summary>
        protected override void CreateCellComponents()
        {
            Cover = new ImageElement()
            {
                Height = ALBUM_COVER_IMAGE_DIMENSION,
                Width = ALBUM_COVER_IMAGE_DIMENSION,
                ContentMode = ContentMode.ScaleAspectCrop,
                VerticalLayoutGravity = LayoutGravity.Center
            };

            CellView.AddChild(Cover);

            TitleLabel = new TextElement()
            {
                HeightMode = SizeMode.Absolute,
                WidthMode = SizeMode.FitContent,
                Lines = 1,
                LineBreak = LineBreak.MiddleTruncation,
                TextAlignment = TextAlignment.Center
            };

            // Title styles: light font for the name and icon font in the heart color for the like
            // status, larger on tablets.
            decoratedTrack = new DecoratedTitleInfo()
            {
                NameAttributes = new TextAttributes()
                {
                    Font = Fonts.LIGHT.WithSize(DeviceUtils.IsTablet ? FontDimensions.XLARGE_FONT_SIZE : FontDimensions.MEDIUM_FONT_SIZE),
                    TextColor = Theme == CellTheme.DarkTheme ? Colors.White : Colors.GrayDark4D
                },
                LikeStatusAttributes = new TextAttributes()
                {
                    Font = Fonts.ICONS.WithSize(DeviceUtils.IsTablet ? FontDimensions.XLARGE_FONT_SIZE : FontDimensions.MEDIUM_FONT_SIZE),
                    TextColor = Colors.RedHeartColor
                }
            };

            CellView.AddChild(TitleLabel);

            ArtistLabel = new TextElement()
            {
                HeightMode = SizeMode.Absolute,
                WidthMode = SizeMode.FitContent,
                Lines = 1,
                LineBreak = LineBreak.MiddleTruncation,
                TextAlignment = TextAlignment.Center
            };

            // Artist styles use the small size on every device, so the artist line stays smaller
            // than the title.
            decoratedArtist = new DecoratedTitleInfo()
            {
                NameAttributes = new TextAttributes()
                {
                    Font = Fonts.LIGHT.WithSize(FontDimensions.SMALL_FONT_SIZE),
                    TextColor = Colors.GrayLight7D
                },
                LikeStatusAttributes = new TextAttributes()
                {
                    Font = Fonts.ICONS.WithSize(FontDimensions.SMALL_FONT_SIZE),
                    TextColor = Colors.RedHeartColor
                }
            };

            CellView.AddChild(ArtistLabel);

            AlbumLabel = new TextElement()
            {
                HeightMode = SizeMode.Absolute,
                WidthMode = SizeMode.FitContent,
                TextColor = Colors.GrayLight7D,
                Font = Fonts.LIGHT.WithSize(FontDimensions.SMALL_FONT_SIZE),
                Lines = 1,
                LineBreak = LineBreak.MiddleTruncation,
                TextAlignment = TextAlignment.Center
            };

            CellView.AddChild(AlbumLabel);

            // IsAccessoryItemVisible is read once, just after the accessory item is created.
            // Setting it later does not show or hide the anchor unless this code runs again.
            CreateAccessoryItem();

            PopupMenuAnchor.Visibility = IsAccessoryItemVisible ? Visibility.Visible : Visibility.Invisible;

            // Spread places the three labels apart vertically across the chain's height, with at
            // least 1 unit between them.
            textChain = new ChainElement()
            {
                HeightMode = SizeMode.MatchParent,
                Gravity = Gravity.FillHorizontal,
                Orientation = Orientation.Vertical,
                Spacing = TRACK_INFO_SPACING,
                ChainSpread = ChainSpread.Spread
            };

            CellView.AddChild(textChain);

            ApplyConstraints();
        }

        void ApplyConstraints()
        {
            var constraints = new SCConstraintSet();
            constraints.Clone(CellView);

            constraints.ConstrainWidth(textChain, -1);
            constraints.ConstrainWidth(TitleLabel, -1);
            constraints.ConstrainWidth(ArtistLabel, -1);
            constraints.ConstrainWidth(AlbumLabel, -1);

            // Horizontal order is edge, margin, cover, margin, text chain, anchor, edge; the chain
            // ends flush against the anchor and the anchor is flush with the right edge.
            constraints.Connect(Cover, ConstraintSide.Left, null, ConstraintSide.Left, TRACK_INFO_MARGIN);

            constraints.Connect(textChain, ConstraintSide.Left, Cover, ConstraintSide.Right, TRACK_INFO_MARGIN);
            constraints.Connect(textChain,ConstraintSide.Right, PopupMenuAnchor, ConstraintSide.Left, 0);


            constraints.Connect(PopupMenuAnchor, ConstraintSide.Right, null, ConstraintSide.Right, 0);

            // Each label is pinned to both sides of the chain, so all three share its width and
            // truncate in the middle when their text is too long.
            constraints.Connect(TitleLabel, ConstraintSide.Left, textChain, ConstraintSide.Left, 0);
            constraints.Connect(TitleLabel, ConstraintSide.Right, textChain, ConstraintSide.Right, 0);

            constraints.Connect(ArtistLabel, ConstraintSide.Left, textChain, ConstraintSide.Left, 0);
            constraints.Connect(ArtistLabel, ConstraintSide.Right, textChain, ConstraintSide.Right, 0);

            constraints.Connect(AlbumLabel, ConstraintSide.Left, textChain, ConstraintSide.Left, 0);
            constraints.Connect(AlbumLabel, ConstraintSide.Right, textChain, ConstraintSide.Right, 0);

            // The chain order follows the array: title on top, then artist, then album.
            constraints.CreateChain(textChain,
                new IUIElement[]
                {
                    TitleLabel,
                    ArtistLabel,
                    AlbumLabel
                });

            constraints.ApplyTo(CellView);
        }

        /// <summary>
        /// Joins the non-blank label texts with ", ": title "T", artist "A" and album "B" give "T,
        /// A, B"; if all are blank the label is an empty string.
        /// </summary>
        void UpdateAccessibilityLabel()
        {
            var source = new List<string>(3);

            if (!string.IsNullOrWhiteSpace(TitleLabel.Text))
            {
                source.Add(TitleLabel.Text);
            }

            if (!string.IsNullOrWhiteSpace(ArtistLabel.Text))
            {
                source.Add(ArtistLabel.Text);
            }

            if (!string.IsNullOrWhiteSpace(AlbumLabel.Text))
            {
                source.Add(AlbumLabel.Text);
            }

            var builder = string.Join(", ", source);
            SetAccessibilityLabel(builder);
        }
    }
}
