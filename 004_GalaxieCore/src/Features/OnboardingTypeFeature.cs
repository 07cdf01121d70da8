/*
 * Maps the feature's Status string to an OnboardingType and derives display flags from it. Every
 * flag property reruns the Status switch, so each reflects the current Status; matching is exact
 * and case-sensitive, and any unknown or null Status yields None.
 */
using System.ComponentModel;

namespace Galaxie.Core.Features
{
    public class OnboardingTypeFeature : BaseFeature
    {
        public override string Description => "Feature telling which type of Onboarding to use";
        
        /// <summary>
        /// Example: Status "filterTags_withOverlay" gives FilterTagsWithOverlay, so IsFilterTags,
        /// ShowOnboarding and ShowOverlay are all true while IsFilterCategories is false.
        /// </summary>
        public OnboardingType GetOnboardingType =>
            Status switch
            {
                "filterCategories_noOverlay" => OnboardingType.FilterCategoriesNoOverlay,
                "filterCategories_withOverlay" => OnboardingType.FilterCategoriesWithOverlay,
                "filterTags_noOverlay" => OnboardingType.FilterTagsNoOverlay,
                "filterTags_withOverlay" => OnboardingType.FilterTagsWithOverlay,
                "onlyOverlay" => OnboardingType.OnlyOverlay,
                "control" => OnboardingType.Control,
                _ => OnboardingType.None
            };
        
        public bool IsFilterCategories =>
            GetOnboardingType == OnboardingType.FilterCategoriesNoOverlay ||
            GetOnboardingType == OnboardingType.FilterCategoriesWithOverlay;
        
        public bool IsFilterTags =>
            GetOnboardingType == OnboardingType.FilterTagsNoOverlay ||
            GetOnboardingType == OnboardingType.FilterTagsWithOverlay;

        /// <summary>
        /// True for the four filter variants only; Control, None and OnlyOverlay show no
        /// onboarding, though OnlyOverlay still turns on ShowOverlay.
        /// </summary>
        public bool ShowOnboarding =>
            GetOnboardingType == OnboardingType.FilterCategoriesNoOverlay ||
            GetOnboardingType == OnboardingType.FilterCategoriesWithOverlay ||
            GetOnboardingType == OnboardingType.FilterTagsNoOverlay ||
            GetOnboardingType == OnboardingType.FilterTagsWithOverlay;
        
        /// <summary>
        /// True for both WithOverlay variants and OnlyOverlay; the NoOverlay variants, Control and
        /// None give false.
        /// </summary>
        public bool ShowOverlay =>
            GetOnboardingType == OnboardingType.FilterCategoriesWithOverlay ||
            GetOnboardingType == OnboardingType.FilterTagsWithOverlay ||
            GetOnboardingType == OnboardingType.OnlyOverlay;
        
        public override string Key { get; } = "onboarding_type";
    }
}
