/*
 * An onboarding pager filled by InitOnboarding and moved by SetPageIndex. It reports commands and
 * page changes through events.
 */
using System;
using System.Collections.Generic;
using Galaxie.Core.Page.Model.Onboarding;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller
{
    public interface IOnboardingView : IViewHolder
    {
        event Action<OnboardingCommand> OnCommand;

        event Action<int> OnPageChanged;

        void InitOnboarding(List<OnboardingPage> pages);

        void SetPageIndex(int index, bool animated);
    }
}
