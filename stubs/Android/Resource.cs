// Stands in for the Resource class that aapt generates in the app's root namespace (SylaTor) from its res/
// folder: one id per drawable, colour and bool resource the app names, numbered as aapt numbers them, and the
// values of the colour and bool resources, which it adds to the device's resource table.
using Android.Content.Res;

namespace SylaTor
{
    public class Resource
    {
        public class Boolean
        {
            public const int is_this_device_a_tablet = 0x7f030000;
        }

        public class Color
        {
            public const int purple = 0x7f050000;
        }

        public class Drawable
        {
            public const int AndroidSkip = 0x7f080000;
            public const int bg_livefavourites = 0x7f080001;
            public const int bg_privacysettings = 0x7f080002;
            public const int bg_quicksearch = 0x7f080003;
            public const int bg_search_history = 0x7f080004;
            public const int bg_settings = 0x7f080005;
            public const int bgf_lowerhalf_gradient = 0x7f080006;
            public const int bgf_upperhalf_gradient = 0x7f080007;
            public const int Dislike = 0x7f080008;
            public const int empty_button = 0x7f080009;
            public const int favoritechannelsbackground = 0x7f08000a;
            public const int favoritesbackground = 0x7f08000b;
            public const int ic_arrow_gray = 0x7f08000c;
            public const int ic_explore = 0x7f08000d;
            public const int ic_history = 0x7f08000e;
            public const int ic_iconspremium = 0x7f08000f;
            public const int ic_iconsspecialized = 0x7f080010;
            public const int ic_iconsstandard = 0x7f080011;
            public const int ic_menu_moreoptions_normal = 0x7f080012;
            public const int ic_notification = 0x7f080013;
            public const int ic_stations = 0x7f080014;
            public const int like_off = 0x7f080015;
            public const int music_shareplaylist_bg_sharebackground = 0x7f080016;
            public const int news_background = 0x7f080017;
            public const int notifications_background = 0x7f080018;
            public const int playerbg_slideshow = 0x7f080019;
            public const int playerbg_slideshow_callezo = 0x7f08001a;
            public const int playerbg_store = 0x7f08001b;
            public const int Smartuner1 = 0x7f08001c;
            public const int Smartuner2 = 0x7f08001d;
            public const int Smartuner3 = 0x7f08001e;
            public const int Smartuner4 = 0x7f08001f;
            public const int Smartuner5 = 0x7f080020;
        }

        /// <summary>Adds every resource above to the table the app's Resources look ids up in.</summary>
        internal static void AddTo()
        {
            // values-sw600dp/bools.xml sets it to true; values/bools.xml to false.
            ResourceTable.AddBoolean(Boolean.is_this_device_a_tablet, nameof(Boolean.is_this_device_a_tablet), configuration => configuration.SmallestScreenWidthDp >= 600);
            ResourceTable.AddColor(Color.purple, nameof(Color.purple), unchecked((int)0xff800080));
            ResourceTable.AddDrawable(Drawable.AndroidSkip, nameof(Drawable.AndroidSkip));
            ResourceTable.AddDrawable(Drawable.bg_livefavourites, nameof(Drawable.bg_livefavourites));
            ResourceTable.AddDrawable(Drawable.bg_privacysettings, nameof(Drawable.bg_privacysettings));
            ResourceTable.AddDrawable(Drawable.bg_quicksearch, nameof(Drawable.bg_quicksearch));
            ResourceTable.AddDrawable(Drawable.bg_search_history, nameof(Drawable.bg_search_history));
            ResourceTable.AddDrawable(Drawable.bg_settings, nameof(Drawable.bg_settings));
            ResourceTable.AddDrawable(Drawable.bgf_lowerhalf_gradient, nameof(Drawable.bgf_lowerhalf_gradient));
            ResourceTable.AddDrawable(Drawable.bgf_upperhalf_gradient, nameof(Drawable.bgf_upperhalf_gradient));
            ResourceTable.AddDrawable(Drawable.Dislike, nameof(Drawable.Dislike));
            ResourceTable.AddDrawable(Drawable.empty_button, nameof(Drawable.empty_button));
            ResourceTable.AddDrawable(Drawable.favoritechannelsbackground, nameof(Drawable.favoritechannelsbackground));
            ResourceTable.AddDrawable(Drawable.favoritesbackground, nameof(Drawable.favoritesbackground));
            ResourceTable.AddDrawable(Drawable.ic_arrow_gray, nameof(Drawable.ic_arrow_gray));
            ResourceTable.AddDrawable(Drawable.ic_explore, nameof(Drawable.ic_explore));
            ResourceTable.AddDrawable(Drawable.ic_history, nameof(Drawable.ic_history));
            ResourceTable.AddDrawable(Drawable.ic_iconspremium, nameof(Drawable.ic_iconspremium));
            ResourceTable.AddDrawable(Drawable.ic_iconsspecialized, nameof(Drawable.ic_iconsspecialized));
            ResourceTable.AddDrawable(Drawable.ic_iconsstandard, nameof(Drawable.ic_iconsstandard));
            ResourceTable.AddDrawable(Drawable.ic_menu_moreoptions_normal, nameof(Drawable.ic_menu_moreoptions_normal));
            ResourceTable.AddDrawable(Drawable.ic_notification, nameof(Drawable.ic_notification));
            ResourceTable.AddDrawable(Drawable.ic_stations, nameof(Drawable.ic_stations));
            ResourceTable.AddDrawable(Drawable.like_off, nameof(Drawable.like_off));
            ResourceTable.AddDrawable(Drawable.music_shareplaylist_bg_sharebackground, nameof(Drawable.music_shareplaylist_bg_sharebackground));
            ResourceTable.AddDrawable(Drawable.news_background, nameof(Drawable.news_background));
            ResourceTable.AddDrawable(Drawable.notifications_background, nameof(Drawable.notifications_background));
            ResourceTable.AddDrawable(Drawable.playerbg_slideshow, nameof(Drawable.playerbg_slideshow));
            ResourceTable.AddDrawable(Drawable.playerbg_slideshow_callezo, nameof(Drawable.playerbg_slideshow_callezo));
            ResourceTable.AddDrawable(Drawable.playerbg_store, nameof(Drawable.playerbg_store));
            ResourceTable.AddDrawable(Drawable.Smartuner1, nameof(Drawable.Smartuner1));
            ResourceTable.AddDrawable(Drawable.Smartuner2, nameof(Drawable.Smartuner2));
            ResourceTable.AddDrawable(Drawable.Smartuner3, nameof(Drawable.Smartuner3));
            ResourceTable.AddDrawable(Drawable.Smartuner4, nameof(Drawable.Smartuner4));
            ResourceTable.AddDrawable(Drawable.Smartuner5, nameof(Drawable.Smartuner5));
        }
    }
}
