/*
 * Contract for an onboarding page: a UI element bound to an OnboardingPage model, which callers
 * can pause and resume.
 */
using Galaxie.Core.Page.Model.Onboarding;
using Stingray.UI.Widget;


namespace Galaxie.Core.Page.View
{
    public interface IOnboardingPageView : IUIElement
    {
        OnboardingPage OnboardingPage { get; set; }
        
        void Pause();
        void Resume();
    }
}
