
/*
 * Builds a log settings row with a bold dark-gray channel name on the left and a bold light-gray
 * level on the right. CreateCellComponents adds both labels and then applies constraints. These
 * pin the name 16 from the left edge and the level 10 from the right edge, and let the name fill
 * the space between them.
 */
using Galaxie.Core.Constant;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.List.ViewModel;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.View.Cells
{
    public class LogSettingsCellView : CrossCellViewHolder, ILogSettingsCellView
    {
        private const int MEDIUM_PADDING = 10;
        private const int PADDING_SIDE = 16;

        public ITextElement LogChannelLabel { get; private set; }

        public ITextElement LogLevelLabel { get; private set; }

        protected override void CreateCellComponents()
        {
            LogChannelLabel = new TextElement()
            {
                WidthMode = Stingray.UI.Property.Interface.SizeMode.Fixed,
                HeightMode = Stingray.UI.Property.Interface.SizeMode.MatchParent,
                MarginLeft = PADDING_SIDE,
                Font = Constant.UI.Fonts.BOLD.WithSize(Constant.UI.FontDimensions.MEDIUM_FONT_SIZE),
                TextAlignment = Stingray.UI.Widget.Style.Interface.TextAlignment.Left,
                TextColor = Constant.UI.Colors.GrayDark4D,
                AdjustFontSizeToWidth = true,
                MinimumScalingFactor = 0.5f,
            };
            CellView.AddChild(LogChannelLabel);

            // WrapContent keeps the level as wide as its text, so the channel label takes all the
            // remaining width.
            LogLevelLabel = new TextElement()
            {
                WidthMode = Stingray.UI.Property.Interface.SizeMode.WrapContent,
                HeightMode = Stingray.UI.Property.Interface.SizeMode.MatchParent,
                Font = Constant.UI.Fonts.BOLD.WithSize(Constant.UI.FontDimensions.MEDIUM_FONT_SIZE),
                TextAlignment = Stingray.UI.Widget.Style.Interface.TextAlignment.Right,
                TextColor = Constant.UI.Colors.GrayLight7D,
                MarginRight = MEDIUM_PADDING,
            };
            CellView.AddChild(LogLevelLabel);

            ApplyConstraints();
        }

        private void ApplyConstraints()
        {
            var constraintSet = new SCConstraintSet();
            constraintSet.Clone(CellView);
            // MATCH_CONSTRAINT overrides the Fixed width mode so the connections below decide the
            // channel label's width.
            constraintSet.ConstrainWidth(LogChannelLabel, UIElement.MATCH_CONSTRAINT);

            constraintSet.Connect(LogChannelLabel, ConstraintSide.Left, null, ConstraintSide.Left, PADDING_SIDE);

            constraintSet.Connect(LogChannelLabel, ConstraintSide.Right, LogLevelLabel, ConstraintSide.Left, 0);
            // The level label is the right anchor of the row; the channel label's right edge is
            // tied to its left side.
            constraintSet.Connect(LogLevelLabel, ConstraintSide.Right, null, ConstraintSide.Right, MEDIUM_PADDING);

            constraintSet.ApplyTo(CellView);
        }
    }
}
