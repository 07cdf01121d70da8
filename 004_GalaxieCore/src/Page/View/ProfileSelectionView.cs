/*
 * Builds the profile-selection screen as a single transparent list result container that fills the
 * view. The loading container is nested inside that list rather than beside it, and LoaderStyle
 * supplies the gray-on-white loader to the base class.
 */
using Galaxie.Core.Page.Component;
using Galaxie.Core.Page.Controller;
using Galaxie.Core.Constant.UI;
using Stingray.UI.Behavior.Style;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.View
{
    /// <summary>
    /// Default view for profile selection.
    /// </summary>
    public class ProfileSelectionView : LoadView, IProfileSelectionView
    {
        #region Protected Methods

        protected override void CreateViewContent()
        {
            this.ListResultView = new ListResultContainer
                                    {
                                        WidthMode = SizeMode.Match,
                                        HeightMode = SizeMode.Match,
                                        BackgroundColor = Color.TRANSPARENT,
                                    };
            // The inner list gets top padding and no separators, so its rows start lower and
            // render without dividers.
            this.ListResultView.ResultList.PaddingTop = 55;
            this.ListResultView.ResultList.AddSeparator = false;

            this.View.AddChild(this.ListResultView);

            // This must run after ListResultView is created, because the loading container is
            // attached to the list, not to View.
            this.LoadingContainer = CreateLoadingContainer(this.LoaderStyle);
            this.ListResultView.AddChild(this.LoadingContainer);
        }

        protected override ILoadingBehaviourStyle LoaderStyle { get; } = LoadingStyle.GrayLoaderOnWhiteBackground;

        #endregion

        /// <summary>
        /// Assigned only in CreateViewContent, so it stays null until that runs.
        /// </summary>
        public IListResultContainer ListResultView { get; private set; }
    }
}
