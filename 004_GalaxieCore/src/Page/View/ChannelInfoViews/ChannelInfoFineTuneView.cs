/*
 * Shows the fine-tune page: a description paragraph, then one tappable row per channel category.
 * Each row holds the category label, a label for its current option and an arrow. CreateUIElements
 * adds the description after the base class's elements. CreateCategoriesList then builds rows
 * through CreateCategoryContainer, which appends each row to StackView, stores its option label in
 * SelectedOptionLabels and adds a separator below it. A row click raises CategorySelected with
 * that row's category. ChangeSelectedOption later writes an option label into the row at a given
 * index.
 */
using System;
using System.Collections.Generic;
using Communication.Galaxie.Model;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Controller.ChannelInfoController;
using Galaxie.Core.Resources;
using Stingray.UI.Device;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.View.ChannelInfoViews
{
    public class ChannelInfoFineTuneView : BaseChannelInfoFineTuneView, IChannelInfoFineTuneView
    {
        /// <summary>
        /// The empty default handler lets OnCategorySelected raise the event with no subscribers;
        /// Dispose sets it back to empty.
        /// </summary>
        public event Action<MetaChannelCategory> CategorySelected = category => { };
        /// <summary>
        /// Holds one option label per category row, in build order. Index N is the row of the Nth
        /// category passed to CreateCategoriesList, as long as the list starts empty and is filled
        /// once.
        /// </summary>
        public List<TextElement> SelectedOptionLabels { get; set; } = new List<TextElement>();

        /// <summary>
        /// categoryIndex must lie inside SelectedOptionLabels, or the List indexer throws
        /// ArgumentOutOfRangeException. For example, index 3 throws when only three rows (0 to 2)
        /// exist.
        /// </summary>
        public void ChangeSelectedOption(string newOptionLabel, int categoryIndex)
        {
            SelectedOptionLabels[categoryIndex].Text = newOptionLabel;
        }

        public void CreateCategoriesList(MetaChannelCategory[] categories)
        {
            // With no categories nothing is added, not even the leading separator. Otherwise one
            // separator goes above the first row, and each row adds its own separator below
            // itself.
            if (categories.Length > 0)
            {
                CreateSeparator();
                foreach (MetaChannelCategory category in categories)
                {
                    IConstraintContainerElement categoryContainer = CreateCategoryContainer(category);
                    ListElementContainers.Add(categoryContainer);
                    // foreach gives each iteration its own category variable, so each closure
                    // reports its own row's category.
                    categoryContainer.SetClickAction(() => { OnCategorySelected(category); });
                }
            }
        }

        protected override void CreateUIElements()
        {
            // The base elements are built first, so the description text comes after them in
            // StackView.
            base.CreateUIElements();
            var descriptionText = new TextElement
            {
                HeightMode = SizeMode.Wrap,
                WidthMode = SizeMode.MatchParent,
                PaddingRight = 24,
                PaddingLeft = 24,
                PaddingTop = 24,
                PaddingBottom = 24,
                Font = Constant.UI.Fonts.LIGHT.WithSize(FontDimensions.MEDIUM_FONT_SIZE),
                TextAlignment = TextAlignment.Right,
                TextColor = DeviceUtils.IsTablet ? Constant.UI.Colors.GrayDark4D : Constant.UI.Colors.White,
                Text = Strings.FineTuneDescription
            };
            StackView.AddChild(descriptionText);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
               CategorySelected = category => { };
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Raises CategorySelected. The empty default handler lets this run when nothing is
        /// subscribed.
        /// </summary>
        protected void OnCategorySelected(MetaChannelCategory category)
        {
            CategorySelected(category);
        }

        /// <summary>
        /// Builds one category row. Its description element has no text and is registered in
        /// SelectedOptionLabels, so it stays blank until ChangeSelectedOption fills it. The arrow
        /// image takes the slot in ApplyConstraints that the option list uses for its checkmark.
        /// </summary>
        private IConstraintContainerElement CreateCategoryContainer(MetaChannelCategory currentCategory)
        {
            var containerElement = new Stingray.UI.Widget.ConstraintContainer
            {
                HeightMode = SizeMode.Wrap,
                WidthMode = SizeMode.MatchParent,
                EnableClick = true,
                Padding = 24
            };

            StackView.AddChild(containerElement);
            ListElementContainers.Add(containerElement);

            var titleElement = new TextElement
            {
                WidthMode = SizeMode.Constant,
                HeightMode = SizeMode.Wrap,
                VerticalLayoutGravity = LayoutGravity.Center,
                TextAlignment = TextAlignment.Right,
                LineBreak = LineBreak.TailTruncation,
                Lines = 1,
                Text = currentCategory.Label,
                TextColor = DeviceUtils.IsTablet
                    ? Colors.GrayDark4D
                    : Colors.White,
                Font = Fonts.SEMIBOLD
            };
            
            containerElement.AddChild(titleElement);

            var descriptionElement = new TextElement
            {
                HeightMode = SizeMode.Wrap,
                WidthMode = SizeMode.Constant,
                VerticalLayoutGravity = LayoutGravity.Center,
                TextAlignment = TextAlignment.Right,
                TextColor = DeviceUtils.IsTablet
                    ? Colors.GrayDark4D
                    : Colors.White
            };
            containerElement.AddChild(descriptionElement);
            // The order of registration here sets the index that ChangeSelectedOption uses for
            // this row.
            SelectedOptionLabels.Add(descriptionElement);
            var arrowElement = new ImageElement
            {
                HeightMode = SizeMode.Wrap,
                WidthMode = SizeMode.Constant,
                Image = Stingray.UI.Widget.Image.FromResource(Images.IconArrow),
                VerticalLayoutGravity = LayoutGravity.Center
            };
            containerElement.AddChild(arrowElement);

            var chainElement = new ChainElement
            {
                HeightMode = SizeMode.Constant,
                Orientation = Orientation.Vertical,
                ChainSpread = ChainSpread.ViewSpread,
                Alignement = Gravity.Left
            };
            containerElement.AddChild(chainElement);
            ApplyConstraints(containerElement, arrowElement, chainElement, titleElement, descriptionElement);
            CreateSeparator();
            return containerElement;
        }
    }
}
