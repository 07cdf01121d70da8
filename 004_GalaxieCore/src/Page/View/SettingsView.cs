/*
 * Builds the settings screen as one transparent list result container that matches its parent in
 * both directions. Vertical bounce and row separators are turned off. It derives from BaseView and
 * overrides CreateUIElements, and creates no loading container or retry view.
 */
using Galaxie.Core.Page.Component;
using Galaxie.Core.Page.Controller;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.View
{
    /// <summary>
    /// Default view for settings.
    /// </summary>
    public class SettingsView : BaseView, ISettingsView
    {
        /// <summary>
        /// Assigned in CreateUIElements and null before that runs.
        /// </summary>
        public IListResultContainer ListResultView { get; private set; }

        protected override void CreateUIElements()
        {
            this.ListResultView = new ListResultContainer
                                    {
                                        HeightMode = SizeMode.MatchParent,
                                        WidthMode = SizeMode.MatchParent,
                                        BackgroundColor = Color.TRANSPARENT,
                                    };
            // Stops the list from bouncing vertically and drops the dividers between rows.
            this.ListResultView.ResultList.BounceVertical = false;
            this.ListResultView.ResultList.AddSeparator = false;

            this.View.AddChild(this.ListResultView);
        }
    }
}
