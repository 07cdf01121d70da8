/*
 * Builds a tappable list of channel category options, one row per option with a label, a
 * description and a checkmark, and reports the picked option to listeners. CreateOptionsList
 * builds each row through CreateOptionContainer. That method appends the row to the base class's
 * StackView and ListElementContainers, records the row's checkmark in checkIcons and adds a
 * separator after it. Each row's click handler shows only that row's checkmark, then raises
 * OptionSelected. Row position is the shared key: the index captured for a click must match the
 * checkmark's position in checkIcons, which holds while CreateOptionsList runs once.
 */
using System;
using System.Collections.Generic;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Controller.ChannelInfoController;
using Galaxie.Core.Resources;
using Communication.Galaxie.Model;
using Stingray.UI.Device;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.View.ChannelInfoViews
{
    public class ChannelInfoFineTuneCategoryView : BaseChannelInfoFineTuneView, IChannelInfoFineTuneCategoryView
    {
        /// <summary>
        /// Starts as an empty handler so it can be raised with no subscribers; Dispose puts that
        /// empty handler back.
        /// </summary>
        public event Action<MetaChannelCategoryOption> OptionSelected = option => { };
        /// <summary>
        /// Checkmark images in row order. A checkmark's position here is compared with the clicked
        /// row's index to decide which checkmark stays visible.
        /// </summary>
        private readonly List<IImageElement> checkIcons = new List<IImageElement>();
        /// <summary>
        /// Only an option whose Id equals selectedOptionId starts checked. If none match, every
        /// checkmark starts hidden; if several match, all of them start visible until the first
        /// click. An empty array adds no rows.
        /// </summary>
        public void CreateOptionsList(MetaChannelCategoryOption[] options, int selectedOptionId)
        {
            for (int index = 0; index < options.Length; index++)
            {
                MetaChannelCategoryOption option = options[index];
                IConstraintContainerElement optionsContainer = CreateOptionContainer(option.Label, option.Description,
                    option.Id == selectedOptionId);
                // Copies the loop counter so each click closure keeps its own row index. The
                // closure reads the option from the options array at that index when the row is
                // clicked.
                int localIndex = index;
                optionsContainer.SetClickAction(() => { OnClickOption(options[localIndex], localIndex); });
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Swapping in an empty handler releases all subscribers, so any later raise does
                // nothing.
                OptionSelected = option => { };
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The row is added to the stack before its children, so rows appear in the order they are
        /// created. Title, description and checkmark are then placed by ApplyConstraints together
        /// with the chain element, and a separator follows the row. The checkmark starts Gone
        /// unless isSelected is true.
        /// </summary>
        private IConstraintContainerElement CreateOptionContainer(string label, string description, bool isSelected)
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
                Text = label,
                TextColor = DeviceUtils.IsTablet
                    ? Constant.UI.Colors.GrayDark4D
                    : Constant.UI.Colors.White,
                Font = Constant.UI.Fonts.SEMIBOLD,
            };
            containerElement.AddChild(titleElement);

            var descriptionElement = new TextElement
            {
                HeightMode = SizeMode.Wrap,
                WidthMode = SizeMode.Constant,
                VerticalLayoutGravity = LayoutGravity.Center,
                TextAlignment = TextAlignment.Right,
                TextColor = DeviceUtils.IsTablet
                    ? Constant.UI.Colors.GrayDark4D
                    : Constant.UI.Colors.White,
                Text = description
            };
            containerElement.AddChild(descriptionElement);
            var checkMarkElement = new ImageElement
            {
                HeightMode = SizeMode.Wrap,
                WidthMode = SizeMode.Constant,
                Image = Stingray.UI.Widget.Image.FromResource(Images.IconCheckmark),
                VerticalLayoutGravity = LayoutGravity.Center,
                Visibility = isSelected ? Visibility.Visible : Visibility.Gone
            };
            containerElement.AddChild(checkMarkElement);
            // Registering the checkmark here ties checkmark order to row creation order, which
            // OnClickOption relies on.
            checkIcons.Add(checkMarkElement);

            var chainElement = new ChainElement
            {
                HeightMode = SizeMode.Constant,
                Orientation = Orientation.Vertical,
                ChainSpread = ChainSpread.ViewSpread,
                Alignement = Gravity.Left
            };
            containerElement.AddChild(chainElement);
            ApplyConstraints(containerElement, checkMarkElement, chainElement, titleElement, descriptionElement);
            CreateSeparator();
            return containerElement;
        }

        /// <summary>
        /// Walks every checkmark and shows only the one at selectedOptionIndex. For example,
        /// clicking the third of four rows (index 2) shows checkmark 2 and hides checkmarks 0, 1
        /// and 3. The checkmarks change before OptionSelected is raised, so listeners run after the
        /// new selection is set.
        /// </summary>
        private void OnClickOption(MetaChannelCategoryOption selectedOption, int selectedOptionIndex)
        {
            foreach (var imageElement in checkIcons)
            {
                // IndexOf returns the first match, and each checkmark is a distinct object, so
                // this gives the checkmark's position in the list.
                UpdateCheckMarkVisibility(imageElement, checkIcons.IndexOf(imageElement) == selectedOptionIndex);
            }

            OptionSelected(selectedOption);
        }

        private void UpdateCheckMarkVisibility(IImageElement checkMarkElement, bool isSelected)
        {
            checkMarkElement.Visibility = isSelected ? Visibility.Visible : Visibility.Gone;
        }
    }

}
