/*
 * Lays out a vertical stack: first a horizontal row of two white-background buttons with side
 * padding, then a transparent list. The buttons and the list are only exposed as element
 * references. No click action or list content is set here, so whoever uses the view must wire them
 * after CreateUIElements has run; until then all three properties are null.
 */
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Controller;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style;

namespace Galaxie.Core.Page.View
{
    /// <summary>
    /// Log settings page (developer settings): a row with the "enable all" and "reset all"
    /// buttons above the list of log entries.
    /// </summary>
    public class LogsSettingsView : BaseView, ILogsSettingsView
    {
        public IButtonElement EnableAllButton { get; private set; }

        public IListElement ListView { get; private set; }

        public IButtonElement ResetAllButton { get; private set; }

        protected override void CreateUIElements()
        {
            var stackContainer = new UIElementStackContainer
            {
                Orientation = Orientation.Vertical,
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.MatchParent,
            };

            // WrapContent height keeps the button row only as tall as its buttons, while the row
            // stretches to the full width.
            var buttonsContainer = new UIElementStackContainer
            {
                Orientation = Orientation.Horizontal,
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.WrapContent,
                PaddingLeft = PaddingDimensions.SIDE_PADDING,
                PaddingRight = PaddingDimensions.SIDE_PADDING,
            };

            // The small right margin separates Enable All from Reset All, which is added right
            // after it in the same row.
            EnableAllButton = new ButtonElement(ButtonStyle.WhiteBackground)
            {
                Text = "Enable All",
                MarginRight = MarginDimensions.SMALL_MARGIN,
            };
            buttonsContainer.AddChild(EnableAllButton);

            ResetAllButton = new ButtonElement(ButtonStyle.WhiteBackground)
            {
                Text = "Reset All",
            };
            buttonsContainer.AddChild(ResetAllButton);
            // The button row is added before the list, so in the vertical stack it sits above the
            // list.
            stackContainer.AddChild(buttonsContainer);

            ListView = new ListElement
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.MatchParent,
                BackgroundColor = Color.TRANSPARENT,
            };
            stackContainer.AddChild(ListView);

            View.AddChild(stackContainer);
        }
    }
}
