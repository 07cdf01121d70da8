/*
 * Builds the tablet header shown under each carousel cover: a 78-unit-high constraint container
 * holding three single-line text rows for track title, artist and album, stacked top to bottom. It
 * also supplies two DecoratedTitleInfo style descriptions, one for the artist line and one for the
 * track line. Each pairs a name font and colour with a like-status icon font and colour.
 * TabletCarouselView builds one of these headers for each track through CreateTrackInfoContainer.
 */
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Text;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.View.Player
{
    /// <summary>
    /// Tablet variant of the carousel track header; only fonts, colours, row layout and the fixed
    /// 78-unit height differ here, and that height is the base TabletCarouselView adds to its track
    /// info height.
    /// </summary>
    public class TabletCarouselItemTrackHeader: BaseCarouselItemTrackHeader
    {
        /// <summary>
        /// Artist styling uses the normal font at large size in half-transparent white, with the
        /// like icon drawn from the icon font at the same size in the heart colour, so icon and
        /// text stay the same height.
        /// </summary>
        protected override DecoratedTitleInfo CreateDecoratedArtist()
        {
            return new()
            {
                NameAttributes = new()
                {
                    Font = Fonts.NORMAL.WithSize(FontDimensions.LARGE_FONT_SIZE),
                    TextColor = Colors.WhiteAlpha50,
                },
                LikeStatusAttributes = new()
                {
                    Font = Fonts.ICONS.WithSize(FontDimensions.LARGE_FONT_SIZE),
                    TextColor = Colors.RedHeartColor,
                }
            };
        }

        /// <summary>
        /// Track styling is one step bigger and bolder than the artist: bold font at extra-large
        /// size in opaque white, with the like icon at the same extra-large size.
        /// </summary>
        protected override DecoratedTitleInfo CreateDecoratedTrack()
        {
            return new()
            {
                NameAttributes = new()
                {
                    Font = Fonts.BOLD.WithSize(FontDimensions.XLARGE_FONT_SIZE),
                    TextColor = Colors.White,
                },
                LikeStatusAttributes = new()
                {
                    Font = Fonts.ICONS.WithSize(FontDimensions.XLARGE_FONT_SIZE),
                    TextColor = Colors.RedHeartColor,
                }
            };
        }

        /// <summary>
        /// Each row is created, added to the container and stored in its property before the
        /// constraint set is built, because the constraints refer to these exact element instances.
        /// </summary>
        protected override IUIElement CreateElements()
        {
            var containerElement = new ConstraintContainer
            {
                WidthMode = SizeMode.MatchParent,
                Height = 78,
                VerticalLayoutGravity = LayoutGravity.Center,
            };
            // Title and artist set no TextColor here, unlike the album row, and both are limited
            // to one line.
            TrackTitleElement = new TextElement
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.Intrinsic,
                TextAlignment = TextAlignment.Center,
                HorizontalLayoutGravity = LayoutGravity.Left,
                Lines = 1,
                Font = Fonts.BOLD.WithSize(FontDimensions.XLARGE_FONT_SIZE)
            };
            containerElement.AddChild(TrackTitleElement);
            TrackArtistElement = new TextElement
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.Intrinsic,
                TextAlignment = TextAlignment.Center,
                HorizontalLayoutGravity = LayoutGravity.Left,
                Lines = 1,
                Font = Fonts.NORMAL.WithSize(FontDimensions.LARGE_FONT_SIZE)
            };
            containerElement.AddChild(TrackArtistElement);
            // The album row uses a system font at medium size instead of the Fonts presets, and
            // truncates at the tail when the text is wider than the container.
            TrackAlbumElement = new TextElement
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.Intrinsic,
                Font = Stingray.UI.Graphic.Font.MakeSystemFont(
                    Stingray.UI.Graphic.FontType.Normal,
                    FontDimensions.MEDIUM_FONT_SIZE
                ),
                TextColor = Colors.WhiteAlpha50,
                TextAlignment = TextAlignment.Center,
                HorizontalLayoutGravity = LayoutGravity.Left,
                Lines = 1,
                LineBreak = LineBreak.TailTruncation
            };
            containerElement.AddChild(TrackAlbumElement);

            var constraints = new SCConstraintSet();
            // The set is cloned from the container only after all three rows are added, so it
            // already knows each child when the calls below change it.
            constraints.Clone(containerElement);
            constraints.CenterHorizontally(TrackTitleElement, null);
            constraints.CenterHorizontally(TrackArtistElement, null);
            constraints.CenterHorizontally(TrackAlbumElement, null);
            // The rows form a chain: title against the top, artist below the title, album below
            // the artist; changing one Connect target reorders or overlaps the rows.
            constraints.Connect(TrackTitleElement, ConstraintSide.Top, null, ConstraintSide.Top);
            constraints.Connect(TrackArtistElement, ConstraintSide.Top, TrackTitleElement, ConstraintSide.Bottom);
            constraints.Connect(TrackAlbumElement, ConstraintSide.Top, TrackArtistElement, ConstraintSide.Bottom);
            // Nothing takes effect on the container until ApplyTo runs, so it must stay the last
            // constraint call.
            constraints.ApplyTo(containerElement);

            return containerElement;
        }

    }
}
