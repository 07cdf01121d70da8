/*
 * Builds a radio-channel list row: a square cover image on the left and a vertical chain holding a
 * one-line title above a description of up to two lines. CreateCellComponents creates the
 * elements, adds each to CellView, and ends with ApplyConstraints, which positions them through a
 * constraint set built from CellView and applied back to it. UpdateRadioChannel then fills the
 * elements from a RadioChannel model, so it relies on CreateCellComponents having run first.
 */
using Stingray.UI.Device;
using Stingray.UI.Widget;
using Galaxie.Core.Page.List.ViewModel;
using Stingray.UI.Widget.Style.Interface;
using Stingray.UI.Property.Interface;
using Galaxie.Core.Constant;
using UI = Galaxie.Core.Constant.UI;

namespace Galaxie.Core.Page.View.Cells
{
    public class RadioCellView : CrossCellWithAccessoryViewHolder, IRadioCellView
    {
		/// <summary>
		/// Each size is picked once, when the class is initialised, from DeviceUtils.IsTablet: the
		/// first number for tablets and the second otherwise.
		/// </summary>
		private static readonly int NAME_FONT_SIZE = DeviceUtils.IsTablet ? 20 : 14;
		private static readonly int DESCRIPTION_FONT_SIZE = DeviceUtils.IsTablet ? 14 : 12;
		private static readonly int INFO_MARGIN = DeviceUtils.IsTablet ? 20 : 12;
		private static readonly int COVER_IMAGE_DIMENSION = DeviceUtils.IsTablet?80:66;
		/// <summary>
		/// Vertical chain that stacks TitleLabel and DescriptionLabel; it is kept as a field
		/// because ApplyConstraints connects to it.
		/// </summary>
		private ChainElement textChain;
        #region UI Elements
		public IUIElement Container { get { return this.CellView; } }
        public IImageElement Cover { get; private set; }
        public ITextElement DescriptionLabel { get; private set; }
		public CellTheme Theme { get; set; }
        public ITextElement TitleLabel { get; private set; }
        #endregion

        #region Implementation of IRadioCellView

        /// <summary>
        /// A null channel clears only the title; the description, cover image and accessibility
        /// label keep whatever the previous channel set. Otherwise the accessibility label joins
        /// name and city with a period, so "Jazz" and "Paris" give "Jazz.Paris".
        /// </summary>
        public void UpdateRadioChannel(Data.Model.RadioChannel radioChannel)
        {
            if (radioChannel == null)
            {
                this.TitleLabel.Text = "";
                return;
            }

            this.TitleLabel.Text = radioChannel.Name;
            this.DescriptionLabel.Text = radioChannel.City;

			SetAccessibilityLabel(radioChannel.Name + "." + radioChannel.City);

			Cover.Image = Image.FromUrl(radioChannel.RadioImageUrl);
        }

        #endregion

        #region UI Initialization

        /// <summary>
        /// Overridden as empty so this row gets no accessory item. That is why ApplyConstraints
        /// runs the text chain to the null-target right side with zero offset.
        /// </summary>
        protected override void CreateAccessoryItem()
        {
            //no-op
        }

		protected override void CreateCellComponents()
        {
			Cover = new ImageElement ()
			{
				Height = COVER_IMAGE_DIMENSION,
				Width = COVER_IMAGE_DIMENSION,
				ContentMode = ContentMode.AspectFit,
				VerticalLayoutGravity = LayoutGravity.CENTER_VERTICAL,
			};

			this.CellView.AddChild (Cover);

			// The title colour reads Theme only here, so Theme has to be set before this method
			// runs for the dark variant to apply. One line with middle truncation keeps a long
			// name on a single line.
			TitleLabel = new TextElement ()
			{
				HeightMode = SizeMode.WRAP_CONTENT,
				WidthMode = SizeMode.MATCH_PARENT,
				Font = UI.Fonts.SEMIBOLD.WithSize(NAME_FONT_SIZE),
				TextColor = (this.Theme == CellTheme.DARK) ? UI.Colors.White : UI.Colors.GrayDark4D,
				Lines = 1,
				LineBreak = LineBreak.MIDDLE_TRUNCATE,
				TextAlignment = TextAlignment.LEFT
			};
			this.CellView.AddChild (TitleLabel);

			DescriptionLabel = new TextElement ()
			{
				HeightMode = SizeMode.WRAP_CONTENT,
				WidthMode = SizeMode.MATCH_PARENT,
				TextColor = UI.Colors.GrayLight7D,
				Font = UI.Fonts.NORMAL.WithSize(DESCRIPTION_FONT_SIZE),
				Lines = 2,
				LineBreak = LineBreak.MIDDLE_TRUNCATE,
				TextAlignment = TextAlignment.LEFT
			};
			this.CellView.AddChild (DescriptionLabel);

			textChain = new ChainElement ()
			{
				HeightMode = SizeMode.MATCH_CONSTRAINT,
				Gravity = Gravity.CENTER_VERTICAL,
				Orientation = Orientation.VERTICAL,
				Spacing = 7,
				ChainSpread = ChainSpread.SPREAD
			};

			this.CellView.AddChild (textChain);

            ApplyConstraints();
        }

        private void ApplyConstraints()
        {
			SCConstraintSet constraintSet = new SCConstraintSet();

			constraintSet.Clone(this.CellView);

			constraintSet.ConstrainWidth(textChain,-1);
			constraintSet.ConstrainWidth(TitleLabel,-1);
			constraintSet.ConstrainWidth(DescriptionLabel,-1);

			// Horizontally, Cover sits INFO_MARGIN in from the null-target left side, and the
			// chain starts INFO_MARGIN past Cover's right. On a tablet that is 20 + 80 + 20 = 120;
			// on a phone it is 12 + 66 + 12 = 90.
			constraintSet.Connect(Cover, ConstraintSide.LEFT, null, ConstraintSide.LEFT, INFO_MARGIN);

			constraintSet.Connect(textChain,ConstraintSide.LEFT, Cover, ConstraintSide.RIGHT, INFO_MARGIN);
			constraintSet.Connect(textChain, ConstraintSide.RIGHT, null, ConstraintSide.RIGHT, 0);

			constraintSet.Connect(TitleLabel,ConstraintSide.LEFT, textChain, ConstraintSide.LEFT, 0);
			constraintSet.Connect(TitleLabel,ConstraintSide.RIGHT, textChain, ConstraintSide.RIGHT, 0);

			constraintSet.Connect(DescriptionLabel,ConstraintSide.LEFT, textChain, ConstraintSide.LEFT, 0);
			constraintSet.Connect(DescriptionLabel,ConstraintSide.RIGHT, textChain, ConstraintSide.RIGHT, 0);

			// Makes the title and then the description the members of textChain, whose vertical
			// orientation, spacing of 7 and SPREAD mode were set in CreateCellComponents.
			constraintSet.CreateChain(textChain, new IUIElement[] {TitleLabel, DescriptionLabel}, null);

			constraintSet.ApplyTo (CellView);
        }

        #endregion
        
    }
}
