namespace Galaxie.Core.utilities
{
    /// <summary>
    /// Values are cast directly to Android.Views.ImportantForAccessibility, so each member must
    /// keep the same number as its Android counterpart.
    /// </summary>
    public enum ImportantForAccessibility
    {
        //
        // Sommaire :
        //     Accessibility service uses a heuristic to determine if the view is important.
        Auto = 0,
        //
        // Sommaire :
        //     The view is important for accessibility.
        Yes = 1,
        //
        // Sommaire :
        //     The view is not important for accessibility.
        No = 2,
        //
        // Sommaire :
        //     The view's subtree is not important for accessibility.
        NoHideDescendants = 4
    }
    public static class AccessibilityHelper
    {
        public static void SetImportantForAccessibility(Stingray.UI.Widget.IUIElement element, ImportantForAccessibility accessibility)
        {
            PlatformSetImportantForAccessibility(element, accessibility);
        }
        private static void PlatformSetImportantForAccessibility(Stingray.UI.Widget.IUIElement element, ImportantForAccessibility accessibility)
        {
            // Elements whose native element is not an Android View are left unchanged.
            if (element.NativeElement is Android.Views.View view)
            {
                view.ImportantForAccessibility = (Android.Views.ImportantForAccessibility)accessibility;
            }
        }
    }
}
