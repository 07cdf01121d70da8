/*
 * Renders a channel search result as one attributed line built from the channel's number, name,
 * like status and highlighted match range, with the line ending at an accessory anchor on the
 * right. CreateCellComponents creates, in order, the label, a DecoratedTitleInfo carrying the
 * style for each part, the accessory item and the constraints. UpdateChannelAttributedText writes
 * a Channel's fields into that shared DecoratedTitleInfo and has the label build the styled text
 * from it.
 */
using Stingray.UI.Widget;
using Galaxie.Core.Page.List.ViewModel;
using Galaxie.Core.Constant;
using UI = Galaxie.Core.Constant.UI;
using Stingray.UI.Widget.Style.Interface;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Text;
using Stingray.UI.Property.Interface;
using Galaxie.Core.Page.Model.Simple;

namespace Galaxie.Core.Page.View.Cells
{
    public class SearchChannelCellView : CrossCellWithAccessoryViewHolder, ISearchChannelCellView
    {
        #region UI Elements

        public ITextElement ChannelLabel { get; private set; }
		public CellTheme Theme {get;set;}

        /// <summary>
        /// Holds the text style for each part. Only its content fields change between channels, so
        /// it has to exist before the first update.
        /// </summary>
        private DecoratedTitleInfo decoratedChannelInfo;
        #endregion

        #region Actions

        /// <summary>
        /// A null channel resets only the plain text. Otherwise the highlight range comes from
        /// ModelUtils.ExtractHighlightedRange on the name coordinates, and the accessibility label
        /// carries the name without the number.
        /// </summary>
        public void UpdateChannelAttributedText(Channel channel)
        {
			if (channel == null)
			{
				this.ChannelLabel.Text = "";
				return;
			}
			decoratedChannelInfo.Name = channel.Name;
			decoratedChannelInfo.Number = channel.Number;
			decoratedChannelInfo.LikeStatus = channel.LikeStatus;
			decoratedChannelInfo.HighlightRange  = ModelUtils.ExtractHighlightedRange(channel.NameHighlightCoordinates);
			this.ChannelLabel.AttributedText = this.ChannelLabel.MakeAttributedText(decoratedChannelInfo); 

			SetAccessibilityLabel(channel.Name );
                
        }

        #endregion

        #region UI Initialization

        protected override void CreateCellComponents()
        {
            this.ChannelLabel = new TextElement()
			{
				HeightMode = SizeMode.WRAP_CONTENT,
				WidthMode = SizeMode.MATCH_CONSTRAINT,
				VerticalLayoutGravity = LayoutGravity.CENTER_VERTICAL,
				Lines = 1,
				LineBreak = LineBreak.MIDDLE_TRUNCATE,
				TextAlignment = TextAlignment.LEFT
			};

            // The number uses the same regular font and size as the name but is drawn in
            // GrayLight7D instead of white. Matched characters are drawn in bold StingrayBlue.
            decoratedChannelInfo = new DecoratedTitleInfo()
            {
                NameAttributes = new TextAttributes()
                {
					Font = UI.Fonts.NORMAL.WithSize(UI.FontDimensions.LARGE_FONT_SIZE),
					TextColor = UI.Colors.White
				},
				NumberAttributes = new TextAttributes ()
				{
					Font = UI.Fonts.NORMAL.WithSize(UI.FontDimensions.LARGE_FONT_SIZE),
					TextColor = UI.Colors.GrayLight7D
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
			this.CellView.AddChild (this.ChannelLabel);

            CreateAccessoryItem();

            ApplyConstraints();
        }

        private void ApplyConstraints()
        {
			SCConstraintSet constraintSet = new SCConstraintSet();

			constraintSet.Clone(this.CellView);

			// ChannelLabel spans from SEARCH_RESULT_MARGIN past the null-target left side to
			// PopupMenuAnchor's left, and the anchor itself is tied to the null-target right side.
			constraintSet.ConstrainWidth(ChannelLabel, -1);

			constraintSet.Connect(ChannelLabel, ConstraintSide.LEFT, null, ConstraintSide.LEFT, UI.MarginDimensions.SEARCH_RESULT_MARGIN);
			constraintSet.Connect(ChannelLabel, ConstraintSide.RIGHT, PopupMenuAnchor, ConstraintSide.LEFT);


			constraintSet.Connect(PopupMenuAnchor, ConstraintSide.RIGHT, null, ConstraintSide.RIGHT);

			constraintSet.ApplyTo (CellView);
        }

        #endregion
        
    }
}
