/*
 * Shows one artist search result as a single attributed line: the name in white, matched
 * characters in bold StingrayBlue, and a like-status glyph from the icon font in RedHeartColor.
 * The line ends at PopupMenuAnchor on the right. CreateCellComponents builds the label and a
 * reusable DecoratedTitleInfo holding those text styles, then the accessory item, then the
 * constraints. UpdateArtistAttributedText refills that same DecoratedTitleInfo for each artist and
 * turns it into the label's attributed text.
 */
using Stingray.UI.Widget;
using Galaxie.Core.Page.List.ViewModel;
using Stingray.UI.Widget.Style.Interface;
using Galaxie.Core.Constant;
using UI = Galaxie.Core.Constant.UI;
using Galaxie.Core.Data.Model;
using Stingray.UI.Property.Interface;
using Galaxie.Core.Page.Text;
using Galaxie.Core.Page.Model.Simple;

namespace Galaxie.Core.Page.View.Cells
{
    public class SearchArtistCellView : CrossCellWithAccessoryViewHolder, ISearchArtistCellView
    {
        #region UI Elements

		public IUIElement Container { get { return this.CellView; } }

        public ITextElement ArtistName { get; private set; }

        #endregion
        /// <summary>
        /// Created once in CreateCellComponents and overwritten on each update, so a single
        /// instance serves every artist this cell shows.
        /// </summary>
        private DecoratedTitleInfo decoratedArtist;

        #region Overrides

        /// <summary>
        /// A null artist clears the plain text and returns. Otherwise DataModelExtension is cast to
        /// Artist to read its highlight coordinates, so any other type in that field throws
        /// InvalidCastException.
        /// </summary>
        public void UpdateArtistAttributedText(ArtistCompactModel artist)
        {
			if (artist == null)
			{
				this.ArtistName.Text = "";
				return;
			}
			decoratedArtist.Name = artist.Name;
			decoratedArtist.LikeStatus = artist.LikeStatus;
			decoratedArtist.HighlightRange  = ModelUtils.ExtractHighlightedRange(((Artist)artist.DataModelExtension).NameHighlightCoordinates);
			this.ArtistName.AttributedText = this.ArtistName.MakeAttributedText(decoratedArtist); 

			SetAccessibilityLabel(artist.Name);
        }

        protected override void CreateCellComponents()
        {
			ArtistName = new TextElement ()
			{
				WidthMode = SizeMode.MATCH_CONSTRAINT,
				HeightMode = SizeMode.WRAP_CONTENT,
				VerticalLayoutGravity = LayoutGravity.CENTER_VERTICAL,
				TextAlignment = TextAlignment.LEFT,
				LineBreak = LineBreak.MIDDLE_TRUNCATE,
				Lines = 1,
			};
			this.CellView.AddChild (this.ArtistName);

			decoratedArtist = new DecoratedTitleInfo ()
			{
				NameAttributes = new TextAttributes()
				{
					Font = UI.Fonts.NORMAL.WithSize(UI.FontDimensions.LARGE_FONT_SIZE),
					TextColor = UI.Colors.White
				},
				LikeStatusAttributes = new TextAttributes ()
				{
					Font = UI.Fonts.ICONS.WithSize(UI.FontDimensions.LARGE_FONT_SIZE),
					TextColor = UI.Colors.RedHeartColor
				},
				HighlightAttributes = new TextAttributes ()
				{
					Font = UI.Fonts.BOLD.WithSize(UI.FontDimensions.LARGE_FONT_SIZE),
					TextColor = UI.Colors.StingrayBlue
				}
			};

            // Runs before ApplyConstraints, which connects ArtistName's right side to
            // PopupMenuAnchor.
            CreateAccessoryItem();

            ApplyConstraints();
        }

        private void ApplyConstraints()
        {
			SCConstraintSet constraintSet = new SCConstraintSet();

			constraintSet.Clone(this.CellView);

			constraintSet.ConstrainWidth(ArtistName, -1);

			constraintSet.Connect(ArtistName, ConstraintSide.LEFT, null, ConstraintSide.LEFT, UI.MarginDimensions.SEARCH_RESULT_MARGIN);
			constraintSet.Connect(ArtistName, ConstraintSide.RIGHT, this.PopupMenuAnchor, ConstraintSide.LEFT);


			constraintSet.Connect(this.PopupMenuAnchor, ConstraintSide.RIGHT, null, ConstraintSide.RIGHT);

			constraintSet.ApplyTo (CellView);
        }
        #endregion
        
    }
}
