/*
 * Drives a horizontally snapping pager of onboarding pages, with a continue button below it.
 * pagerDelegate holds both the page list and the current index. InitOnboarding replaces the pages
 * and reloads the pager, SetPageIndex moves to a page from code, and a user snap updates the index
 * and raises OnPageChanged. The continue button only raises OnCommand with Next and leaves the
 * page change to whoever handles it. InitOnboarding and SetPageIndex need CreateUIElements to have
 * run first, because pager and pagerDelegate are created there.
 */
using System;
using System.Collections.Generic;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Controller;
using Galaxie.Core.Page.Model.Onboarding;
using Galaxie.Core.Resources;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.View
{
    /// <summary>
    /// Onboarding pager: one full-size page per onboarding step, snapping from page to page, with a
    /// continue button under it that asks for the next page.
    /// </summary>
    public class OnboardingView : BaseView, IOnboardingView
    {
        private CollectionElement pager;
        private OnboardingCollectionDelegate pagerDelegate;

        /// <summary>
        /// Both events start with an empty handler so they can be raised without a null check.
        /// </summary>
        public event Action<OnboardingCommand> OnCommand = command => { };

        public event Action<int> OnPageChanged = index => { };

        public void InitOnboarding(List<OnboardingPage> pages)
        {
            // The pages are set before Reload, so the pager rebuilds from the new list.
            pagerDelegate.OnboardingPages = pages;
            pager.Reload();
        }

        public void SetPageIndex(int index, bool animated)
        {
            // The delegate's index is updated here as well as in OnSnap, so it matches the target
            // page whether the move comes from code or from a swipe.
            pagerDelegate.CurrentIndex = index;
            pager.ScrollToPosition(index, animated);
        }

        protected override void CreateUIElements()
        {
            var stackContainer = new UIElementStackContainer
            {
                Orientation = Orientation.Vertical,
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.MatchParent,
            };

            pagerDelegate = new OnboardingCollectionDelegate();
            pager = new CollectionElement
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.MatchParent,
                CollectionType = CollectionType.LINEAR_HORIZONTAL,
                SnappingMode = SnappingMode.SnapAlways,
                BackgroundColor = Color.TRANSPARENT,
                CollectionDelegate = pagerDelegate,
                // A snap lands on a page, which becomes the current one.
                OnSnap = index =>
                {
                    pagerDelegate.CurrentIndex = index;
                    OnPageChanged(index);
                }
            };
            stackContainer.AddChild(pager);

            var continueButton = new ButtonElement(ButtonStyle.Important)
            {
                Text = Strings.Continue.ToUpper(),
                Font = Fonts.BOLD.WithSize(FontDimensions.MEDIUM_FONT_SIZE),
                HorizontalLayoutGravity = LayoutGravity.Center,
                MarginBottom = MarginDimensions.SMALL_MARGIN,
            };
            // The button doesn't move the pager itself; it only reports Next through OnCommand.
            continueButton.SetClickAction(() => OnCommand(OnboardingCommand.Next), true);
            stackContainer.AddChild(continueButton);

            View.AddChild(stackContainer);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The handlers are replaced with empty lambdas rather than set to null, so a raise
                // after disposal still needs no null check and reaches no old subscriber.
                OnCommand = command => { };
                OnPageChanged = index => { };
                // Null-conditional because CreateUIElements may never have run, which leaves
                // pagerDelegate null.
                pagerDelegate?.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
