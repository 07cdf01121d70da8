/*
 * Builds a list cell that shows an artist's name, with an optional like-status glyph, next to an
 * accessory anchor on the right. CreateCellComponents creates the text element and one
 * DecoratedTitleInfo that holds the name, the like status and their text attributes. The two
 * Update methods change that shared object and rebuild the attributed text from it. The name
 * colour is read from Theme only while the components are built, so Theme must be set before
 * CreateCellComponents runs to have any effect.
 */
using Communication.Galaxie;
using Galaxie.Core.Constant;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.List.ViewModel;
using Galaxie.Core.Page.Text;
using Galaxie.Core.Resources;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.View.Cells
{
    public class ArtistCellView : CrossCellWithAccessoryViewHolder, IArtistCellView
    {
        /// <summary>
        /// Created in CreateCellComponents; both Update methods read it without a null check, so
        /// they need the cell components built first.
        /// </summary>
        private DecoratedTitleInfo decoratedArtist;

        public IUIElement Container => CellView;

        public ITextElement ArtistName { get; private set; }

        public CellTheme Theme { get; set; }

        public void UpdateArtistLikeStatus(LikeStatus? oldValue, LikeStatus? newValue)
        {
            // oldValue is ignored and a null newValue is skipped, so a like status, once set,
            // can't be cleared to null through this method.
            if (decoratedArtist.LikeStatus != newValue && newValue.HasValue)
            {
                decoratedArtist.LikeStatus = newValue.Value;
                ArtistName.AttributedText = ArtistName.MakeAttributedText(decoratedArtist);
            }
        }

        public void UpdateArtistName(string oldValue, string newValue)
        {
            if (decoratedArtist.Name != newValue)
            {
                // Null and empty names are both stored as Strings.Empty, and the same value feeds
                // the accessibility label so it matches the visible text.
                decoratedArtist.Name = string.IsNullOrEmpty(newValue) ? Strings.Empty : newValue;
                SetAccessibilityLabel(string.IsNullOrEmpty(newValue) ? Strings.Empty : newValue);
                ArtistName.AttributedText = ArtistName.MakeAttributedText(decoratedArtist);
            }
        }

        override protected void CreateCellComponents()
        {
            ArtistName = new TextElement
            {
                WidthMode = SizeMode.MatchChildren,
                HeightMode = SizeMode.WrapContent,
                VerticalLayoutGravity = LayoutGravity.Center,
                TextAlignment = TextAlignment.HorizontalCenter,
                LineBreak = LineBreak.WordWrap,
                Lines = 1
            };

            CellView.AddChild(ArtistName);

            // Name and like glyph share the XLARGE size but use different fonts, so the heart is
            // drawn from the icon font in red next to the name.
            decoratedArtist = new DecoratedTitleInfo
            {
                NameAttributes = new TextAttributes
                {
                    Font = Fonts.LIGHT.WithSize(FontDimensions.XLARGE_FONT_SIZE),
                    TextColor = (Theme == CellTheme.DARK_BACKGROUND ? Colors.White : Colors.GrayDark4D)
                },

                LikeStatusAttributes = new TextAttributes
                {
                    Font = Fonts.ICONS.WithSize(FontDimensions.XLARGE_FONT_SIZE),
                    TextColor = Colors.RedHeartColor
                }
            };

            CreateAccessoryItem();
            ApplyConstraints();
        }

        private void ApplyConstraints()
        {
            var constraints = new SCConstraintSet();
            constraints.Clone(CellView);
            // The name spans from 20 in from the left edge to the anchor's left edge, so a long
            // name stops before the accessory instead of running under it.
            constraints.ConstrainWidth(ArtistName, -1);
            constraints.Connect(ArtistName, ConstraintSide.Left, null, ConstraintSide.Left, 20);
            constraints.Connect(ArtistName, ConstraintSide.Right, PopupMenuAnchor, ConstraintSide.Left);
            constraints.Connect(PopupMenuAnchor, ConstraintSide.Right, null, ConstraintSide.Right);
            constraints.ApplyTo(CellView);
        }
    }
}
