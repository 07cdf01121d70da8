/*
 * Defines the three onboarding navigation commands and the five onboarding page types.
 */
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Model.Onboarding
{
	public enum OnboardingCommand
	{
		Next,
		Previous,
		Skip
	}

	public enum OnboardingPageType
	{
		Welcome,
		TuneIn,
		Programmers,
		FilterTags,
		FilterCategories
	}
}
