/*
 * Holds the string keys for the app's image assets as static get-only properties that have no
 * other logic. Callers read them through the type, as GalaxieMainLayerLayout does when it hands
 * ButtonBackArrow and ButtonBackArrowPressed to HeaderElement, so each value is the name a
 * consumer passes on to the UI layer. Variants of one image share a base name with a suffix such
 * as Pressed, Disabled, Focused or Padding. Each initializer runs once when the type is first
 * used, and no setter exists, so no value can change at run time. After DSStore the properties are
 * listed roughly in alphabetical order.
 */
namespace Galaxie.Core.Page
{
    // ReSharper disable once InconsistentNaming
    public class Images
    {
        /// <summary>
        /// The constructor has an empty body; every member is static, so code reads values as
        /// Images.Name without creating an instance.
        /// </summary>
        public Images()
        { }
        
        /// <summary>
        /// This is the only value that starts with a dot and contains an upper-case letter; the
        /// others are lower-case words joined by underscores.
        /// </summary>
        public static string DSStore { get; } = ".DS_Store";

        /// <summary>
        /// The two Apple keys differ by the word black placed before icon, not by a trailing suffix
        /// as the button states do.
        /// </summary>
        public static string AppleBlackIcon { get; } = "apple_black_icon";
        public static string AppleIcon { get; } = "apple_icon";
        /// <summary>
        /// The left and right white arrows form a pair; ArrowViewVibes is a separate key rather
        /// than a third direction.
        /// </summary>
        public static string ArrowLeftWhite { get; } = "arrow_left_white";
        public static string ArrowRightWhite { get; } = "arrow_right_white";
        public static string ArrowViewVibes { get; } = "arrow_view_vibes";
        /// <summary>
        /// The Artist keys pair one named artist with one string, each value starting with artist_,
        /// plus a single ArtistAnimation entry.
        /// </summary>
        public static string ArtistAnimation { get; } = "artist_animation";
        public static string ArtistAshnikko { get; } = "artist_ashnikko";
        public static string ArtistBlakeShelton { get; } = "artist_blake_shelton";
        public static string ArtistBrunoMars { get; } = "artist_bruno_mars";
        public static string ArtistCardiB { get; } = "artist_cardi_b";
        public static string ArtistDuaLipa { get; } = "artist_dua_lipa";
        public static string ArtistGreenDay { get; } = "artist_green_day";
        public static string ArtistJanelleMonae { get; } = "artist_janelle_monae";
        public static string ArtistJoshGroban { get; } = "artist_josh_groban";
        public static string ArtistLilUzi { get; } = "artist_lil_uzi";
        public static string ArtistSia { get; } = "artist_sia";
        /// <summary>
        /// Like the other keys ending in Animation, this is a plain string; only its name marks it
        /// as an animation asset.
        /// </summary>
        public static string AudioQualityAnimation { get; } = "audio_quality_animation";
        /// <summary>
        /// The Background keys run down to BackgroundWhite. Most are named after a screen or
        /// section, and a Popup sub-family sits in the middle.
        /// </summary>
        public static string BackgroundActivity { get; } = "background_activity";
        public static string BackgroundChannels { get; } = "background_channels";
        public static string BackgroundEra { get; } = "background_era";
        public static string BackgroundGenre { get; } = "background_genre";
        /// <summary>
        /// Loading and login backgrounds have a dark or light word in the key, while the other
        /// screen backgrounds do not.
        /// </summary>
        public static string BackgroundLoadingDark { get; } = "background_loading_dark";
        public static string BackgroundLoginLight { get; } = "background_login_light";
        public static string BackgroundMainMenu { get; } = "background_main_menu";
        public static string BackgroundMood { get; } = "background_mood";
        public static string BackgroundMyMusic { get; } = "background_my_music";
        public static string BackgroundOnboardingColored { get; } = "background_onboarding_colored";
        public static string BackgroundPlayer { get; } = "background_player";
        /// <summary>
        /// BackgroundPopupArtist through BackgroundPopupUpgrade are the popup variants, with
        /// BackgroundPopupDefault as the entry not tied to a topic.
        /// </summary>
        public static string BackgroundPopupArtist { get; } = "background_popup_artist";
        public static string BackgroundPopupAtt { get; } = "background_popup_att";
        public static string BackgroundPopupAudioQuality { get; } = "background_popup_audio_quality";
        public static string BackgroundPopupChannel { get; } = "background_popup_channel";
        public static string BackgroundPopupDefault { get; } = "background_popup_default";
        public static string BackgroundPopupSkipTrack { get; } = "background_popup_skip_track";
        public static string BackgroundPopupTrack { get; } = "background_popup_track";
        public static string BackgroundPopupUpgrade { get; } = "background_popup_upgrade";
        public static string BackgroundSearch { get; } = "background_search";
        public static string BackgroundTheme { get; } = "background_theme";
        public static string BackgroundUpgrade { get; } = "background_upgrade";
        public static string BackgroundVibesChannels { get; } = "background_vibes_channels";
        public static string BackgroundWhite { get; } = "background_white";
        /// <summary>
        /// The three badge tiers, premium, specialized and standard, match ResultsPremium,
        /// ResultsSpecialized and ResultsStandard further down.
        /// </summary>
        public static string BadgePremium { get; } = "badge_premium";
        public static string BadgeSpecialized { get; } = "badge_specialized";
        public static string BadgeStandard { get; } = "badge_standard";
        /// <summary>
        /// The Business keys mirror the general keys: BusinessHeaderLogo matches HeaderLogo, and
        /// the two BusinessStingray logos match StingrayIntroLogo and StingrayLogoBlack.
        /// </summary>
        public static string BusinessHeaderLogo { get; } = "business_header_logo";
        public static string BusinessIntro { get; } = "business_intro";
        public static string BusinessLogin { get; } = "business_login";
        public static string BusinessStingrayIntroLogo { get; } = "business_stingray_intro_logo";
        public static string BusinessStingrayLogoBlack { get; } = "business_stingray_logo_black";
        /// <summary>
        /// Most buttons come as a base key plus a _pressed key. A caller that needs both states
        /// reads two properties.
        /// </summary>
        public static string ButtonArtist { get; } = "button_artist";
        public static string ButtonArtistPressed { get; } = "button_artist_pressed";
        /// <summary>
        /// GalaxieMainLayerLayout passes this key and the next one to HeaderElement as its first
        /// and second arguments, so renaming either property means changing that call.
        /// </summary>
        public static string ButtonBackArrow { get; } = "button_back_arrow";
        public static string ButtonBackArrowPressed { get; } = "button_back_arrow_pressed";
        public static string ButtonCamera { get; } = "button_camera";
        /// <summary>
        /// The cast button has three connection states, idle, connecting and connected, and no
        /// pressed variant.
        /// </summary>
        public static string ButtonCast { get; } = "button_cast";
        public static string ButtonCastConnected { get; } = "button_cast_connected";
        public static string ButtonCastConnecting { get; } = "button_cast_connecting";
        public static string ButtonChannel { get; } = "button_channel";
        public static string ButtonChannelPressed { get; } = "button_channel_pressed";
        public static string ButtonClock { get; } = "button_clock";
        public static string ButtonClockPressed { get; } = "button_clock_pressed";
        /// <summary>
        /// Only a close key exists for the smart tuner here; the numbered tuner buttons follow
        /// below.
        /// </summary>
        public static string ButtonCloseSmartTuner { get; } = "button_close_smart_tuner";
        public static string ButtonFineTune { get; } = "button_fine_tune";
        public static string ButtonFineTunePressed { get; } = "button_fine_tune_pressed";
        /// <summary>
        /// The like button has three states: base, disabled and pressed.
        /// </summary>
        public static string ButtonLike { get; } = "button_like";
        public static string ButtonLikeDisabled { get; } = "button_like_disabled";
        public static string ButtonLikePressed { get; } = "button_like_pressed";
        public static string ButtonMaximize { get; } = "button_maximize";
        public static string ButtonMinimize { get; } = "button_minimize";
        public static string ButtonMinusFilter { get; } = "button_minus_filter";
        public static string ButtonOptions { get; } = "button_options";
        public static string ButtonOptionsPressed { get; } = "button_options_pressed";
        public static string ButtonPlay { get; } = "button_play";
        public static string ButtonPlayPressed { get; } = "button_play_pressed";
        public static string ButtonPlayerFacebook { get; } = "button_player_facebook";
        public static string ButtonPlayerFacebookPressed { get; } = "button_player_facebook_pressed";
        public static string ButtonSkip { get; } = "button_skip";
        /// <summary>
        /// The suffix here is _disable, while ButtonLikeDisabled and the smart tuner keys end in
        /// _disabled.
        /// </summary>
        public static string ButtonSkipDisable { get; } = "button_skip_disable";
        public static string ButtonSkipPressed { get; } = "button_skip_pressed";
        /// <summary>
        /// Smart tuner buttons 1 to 5 each have three keys, base, disabled and focused, which makes
        /// fifteen keys in total.
        /// </summary>
        public static string ButtonSmartTuner1 { get; } = "button_smart_tuner_1";
        public static string ButtonSmartTuner1Disabled { get; } = "button_smart_tuner_1_disabled";
        public static string ButtonSmartTuner1Focused { get; } = "button_smart_tuner_1_focused";
        public static string ButtonSmartTuner2 { get; } = "button_smart_tuner_2";
        public static string ButtonSmartTuner2Disabled { get; } = "button_smart_tuner_2_disabled";
        public static string ButtonSmartTuner2Focused { get; } = "button_smart_tuner_2_focused";
        public static string ButtonSmartTuner3 { get; } = "button_smart_tuner_3";
        public static string ButtonSmartTuner3Disabled { get; } = "button_smart_tuner_3_disabled";
        public static string ButtonSmartTuner3Focused { get; } = "button_smart_tuner_3_focused";
        public static string ButtonSmartTuner4 { get; } = "button_smart_tuner_4";
        public static string ButtonSmartTuner4Disabled { get; } = "button_smart_tuner_4_disabled";
        public static string ButtonSmartTuner4Focused { get; } = "button_smart_tuner_4_focused";
        public static string ButtonSmartTuner5 { get; } = "button_smart_tuner_5";
        public static string ButtonSmartTuner5Disabled { get; } = "button_smart_tuner_5_disabled";
        public static string ButtonSmartTuner5Focused { get; } = "button_smart_tuner_5_focused";
        /// <summary>
        /// Stop follows the same base and pressed pattern as play.
        /// </summary>
        public static string ButtonStop { get; } = "button_stop";
        public static string ButtonStopPressed { get; } = "button_stop_pressed";
        public static string ButtonTrack { get; } = "button_track";
        public static string ButtonTrackPressed { get; } = "button_track_pressed";
        /// <summary>
        /// The value spells webplayer as one word, as WebplayerAccess and WarningWebplayer do,
        /// while IconSettingsWebPlayerAccess uses web_player.
        /// </summary>
        public static string ButtonWebplayerAccessScan { get; } = "button_webplayer_access_scan";
        /// <summary>
        /// The channels, explore and history car icons each have a _padding twin.
        /// </summary>
        public static string CarChannelsIcon { get; } = "car_channels_icon";
        public static string CarChannelsIconPadding { get; } = "car_channels_icon_padding";
        public static string CarExploreIcon { get; } = "car_explore_icon";
        public static string CarExploreIconPadding { get; } = "car_explore_icon_padding";
        public static string CarHistoryIcon { get; } = "car_history_icon";
        public static string CarHistoryIconPadding { get; } = "car_history_icon_padding";
        /// <summary>
        /// The car like icon uses on and off states instead of pressed or disabled.
        /// </summary>
        public static string CarLikeOff { get; } = "car_like_off";
        public static string CarLikeOn { get; } = "car_like_on";
        /// <summary>
        /// The car tuner keys 1 to 5 are single keys, without the disabled and focused variants of
        /// ButtonSmartTuner1 to 5.
        /// </summary>
        public static string CarSmartTuner1 { get; } = "car_smart_tuner_1";
        public static string CarSmartTuner2 { get; } = "car_smart_tuner_2";
        public static string CarSmartTuner3 { get; } = "car_smart_tuner_3";
        public static string CarSmartTuner4 { get; } = "car_smart_tuner_4";
        public static string CarSmartTuner5 { get; } = "car_smart_tuner_5";
        /// <summary>
        /// Channel and ChannelAnimation are separate keys, a still image and an animation.
        /// </summary>
        public static string Channel { get; } = "channel";
        public static string ChannelAnimation { get; } = "channel_animation";
        /// <summary>
        /// CircleAtt shares the att word with BackgroundPopupAtt.
        /// </summary>
        public static string CircleAtt { get; } = "circle_att";
        public static string ClosePopup { get; } = "close_popup";
        public static string CustomerSupport { get; } = "customer_support";
        /// <summary>
        /// The default cast device has idle and connected icons, matching two of the ButtonCast
        /// states.
        /// </summary>
        public static string DefaultCastDeviceConnectedIcon { get; } = "default_cast_device_connected_icon";
        public static string DefaultCastDeviceIcon { get; } = "default_cast_device_icon";
        public static string DoubleRightArrow { get; } = "double_right_arrow";
        public static string EqualizerAnimation { get; } = "equalizer_animation";
        /// <summary>
        /// The error keys stand apart from the Warning family further down.
        /// </summary>
        public static string ErrorIcon { get; } = "error_icon";
        public static string ErrorMessageAnimation { get; } = "error_message_animation";
        public static string FbIcon { get; } = "fb_icon";
        public static string FilterAnimation { get; } = "filter_animation";
        /// <summary>
        /// The big and small white filter keys are separate from IconFilter and IconFilterWhite.
        /// </summary>
        public static string FilterWhiteBig { get; } = "filter_white_big";
        public static string FilterWhiteSmall { get; } = "filter_white_small";
        /// <summary>
        /// HeaderLogo is the general header logo; the business variant is BusinessHeaderLogo.
        /// </summary>
        public static string HeaderLogo { get; } = "header_logo";
        /// <summary>
        /// IconArrow has up and down variants as separate keys.
        /// </summary>
        public static string IconArrow { get; } = "icon_arrow";
        public static string IconArrowDown { get; } = "icon_arrow_down";
        public static string IconArrowUp { get; } = "icon_arrow_up";
        public static string IconCheckmark { get; } = "icon_checkmark";
        public static string IconContextMenu { get; } = "icon_context_menu";
        public static string IconFilter { get; } = "icon_filter";
        public static string IconFilterWhite { get; } = "icon_filter_white";
        public static string IconInfo { get; } = "icon_info";
        public static string IconInfoDark { get; } = "icon_info_dark";
        public static string IconInfoSmartTunerDisplay { get; } = "icon_info_smart_tuner_display";
        /// <summary>
        /// The IconMenu keys run down to IconMenuStore, one key per menu action.
        /// </summary>
        public static string IconMenuAdd { get; } = "icon_menu_add";
        public static string IconMenuAddMix { get; } = "icon_menu_add_mix";
        public static string IconMenuArtist { get; } = "icon_menu_artist";
        public static string IconMenuBan { get; } = "icon_menu_ban";
        public static string IconMenuDelete { get; } = "icon_menu_delete";
        public static string IconMenuEditMix { get; } = "icon_menu_edit_mix";
        public static string IconMenuFeaturedOn { get; } = "icon_menu_featured_on";
        public static string IconMenuFineTune { get; } = "icon_menu_fine_tune";
        public static string IconMenuInfo { get; } = "icon_menu_info";
        public static string IconMenuLike { get; } = "icon_menu_like";
        public static string IconMenuPlay { get; } = "icon_menu_play";
        public static string IconMenuPlayedTracks { get; } = "icon_menu_played_tracks";
        public static string IconMenuRelatedChannel { get; } = "icon_menu_related_channel";
        public static string IconMenuRemove { get; } = "icon_menu_remove";
        public static string IconMenuRename { get; } = "icon_menu_rename";
        public static string IconMenuReset { get; } = "icon_menu_reset";
        public static string IconMenuShare { get; } = "icon_menu_share";
        public static string IconMenuStop { get; } = "icon_menu_stop";
        public static string IconMenuStore { get; } = "icon_menu_store";
        public static string IconOptions { get; } = "icon_options";
        public static string IconPlus { get; } = "icon_plus";
        public static string IconProviderAccess { get; } = "icon_provider_access";
        public static string IconSearch { get; } = "icon_search";
        /// <summary>
        /// The IconSettings keys run down to IconSettingsWebPlayerAccess, one key per settings
        /// entry.
        /// </summary>
        public static string IconSettingsAbout { get; } = "icon_settings_about";
        public static string IconSettingsAccount { get; } = "icon_settings_account";
        public static string IconSettingsAlarmClock { get; } = "icon_settings_alarm_clock";
        public static string IconSettingsAudioQuality { get; } = "icon_settings_audio_quality";
        public static string IconSettingsAutoplay { get; } = "icon_settings_autoplay";
        public static string IconSettingsChannelTuner { get; } = "icon_settings_channel_tuner";
        public static string IconSettingsCommunication { get; } = "icon_settings_communication";
        public static string IconSettingsProfile { get; } = "icon_settings_profile";
        public static string IconSettingsShutdown { get; } = "icon_settings_shutdown";
        public static string IconSettingsSleepTimer { get; } = "icon_settings_sleep_timer";
        public static string IconSettingsWebPlayerAccess { get; } = "icon_settings_web_player_access";
        /// <summary>
        /// IconStarCustomProg is a variant of IconStar with its own key.
        /// </summary>
        public static string IconStar { get; } = "icon_star";
        public static string IconStarCustomProg { get; } = "icon_star_custom_prog";
        public static string IconTrack { get; } = "icon_track";
        /// <summary>
        /// Info is a separate key from IconInfo and IconInfoDark.
        /// </summary>
        public static string Info { get; } = "info";
        public static string Intro { get; } = "intro";
        public static string LikeChannelAnimation { get; } = "like_channel_animation";
        public static string LikeTrackAnimation { get; } = "like_track_animation";
        /// <summary>
        /// The two login keys differ by the words and_mobile.
        /// </summary>
        public static string LoginTv { get; } = "login_tv";
        public static string LoginTvAndMobile { get; } = "login_tv_and_mobile";
        /// <summary>
        /// Pairing intro images are numbered 1 to 4 in the key.
        /// </summary>
        public static string PairingCodeIntro1 { get; } = "pairing_code_intro_1";
        public static string PairingCodeIntro2 { get; } = "pairing_code_intro_2";
        public static string PairingCodeIntro3 { get; } = "pairing_code_intro_3";
        public static string PairingCodeIntro4 { get; } = "pairing_code_intro_4";
        /// <summary>
        /// The eight Programmer keys are one string each and are meant to be read through these
        /// properties.
        /// </summary>
        public static string ProgrammerBrianHolidae { get; } = "programmer_alex_martin";
        public static string ProgrammerCharlesBoyer { get; } = "programmer_sam_wilson";
        public static string ProgrammerEvaJoo { get; } = "programmer_jordan_lee";
        public static string ProgrammerGregTorrington { get; } = "programmer_taylor_reed";
        public static string ProgrammerPatrickBinette { get; } = "programmer_casey_morgan";
        public static string ProgrammerRebeccaOnkelbach { get; } = "programmer_robin_hayes";
        public static string ProgrammerRosaNunez { get; } = "programmer_dana_price";
        public static string ProgrammerZacMonson { get; } = "programmer_jamie_ford";
        /// <summary>
        /// PurchaseCompleted is a single key, separate from the Upgrade keys.
        /// </summary>
        public static string PurchaseCompleted { get; } = "purchase_completed";
        /// <summary>
        /// The Results keys label search result groups; three of them match the badge tiers.
        /// </summary>
        public static string ResultsArtists { get; } = "results_artists";
        public static string ResultsChannel { get; } = "results_channel";
        public static string ResultsPremium { get; } = "results_premium";
        public static string ResultsSpecialized { get; } = "results_specialized";
        public static string ResultsStandard { get; } = "results_standard";
        public static string ResultsVibesFilter { get; } = "results_vibes_filter";
        /// <summary>
        /// SearchCategoriesNotags is a variant of SearchCategories with its own key.
        /// </summary>
        public static string SearchCancel { get; } = "search_cancel";
        public static string SearchCategories { get; } = "search_categories";
        public static string SearchCategoriesNotags { get; } = "search_categories_notags";
        /// <summary>
        /// The shutdown timer and sleep timer keys are separate from the matching IconSettings
        /// keys.
        /// </summary>
        public static string ShutdownTimer { get; } = "shutdown_timer";
        public static string SkipAnimation { get; } = "skip_animation";
        public static string SleepTimer { get; } = "sleep_timer";
        /// <summary>
        /// The two Stingray logos match the Business logos above.
        /// </summary>
        public static string StingrayIntroLogo { get; } = "stingray_intro_logo";
        public static string StingrayLogoBlack { get; } = "stingray_logo_black";
        public static string UpgradeAnimation { get; } = "upgrade_animation";
        /// <summary>
        /// The Warning keys run down to WarningWifi, one image per warning topic, with
        /// WarningGeneric among them.
        /// </summary>
        public static string WarningApple { get; } = "warning_apple";
        public static string WarningAudioQuality { get; } = "warning_audio_quality";
        public static string WarningCamera { get; } = "warning_camera";
        public static string WarningChannel { get; } = "warning_channel";
        public static string WarningChannelMix { get; } = "warning_channel_mix";
        public static string WarningChromecast { get; } = "warning_chromecast";
        public static string WarningEmail { get; } = "warning_email";
        public static string WarningGeneric { get; } = "warning_generic";
        public static string WarningGooglePlay { get; } = "warning_google_play";
        public static string WarningInvalidInformation { get; } = "warning_invalid_information";
        public static string WarningIos { get; } = "warning_ios";
        public static string WarningMicrophone { get; } = "warning_microphone";
        public static string WarningNetwork { get; } = "warning_network";
        public static string WarningPairing { get; } = "warning_pairing";
        public static string WarningProfile { get; } = "warning_profile";
        public static string WarningQr { get; } = "warning_qr";
        public static string WarningWatermark { get; } = "warning_watermark";
        public static string WarningWebplayer { get; } = "warning_webplayer";
        public static string WarningWifi { get; } = "warning_wifi";
        /// <summary>
        /// The Watermark keys have back and middle phone variants, a TV image and a light version.
        /// </summary>
        public static string WatermarkBackPhone { get; } = "watermark_back_phone";
        public static string WatermarkImageTv { get; } = "watermark_image_tv";
        public static string WatermarkLight { get; } = "watermark_light";
        public static string WatermarkMiddlePhone { get; } = "watermark_middle_phone";
        /// <summary>
        /// WebplayerAccess is the last key in the list.
        /// </summary>
        public static string WebplayerAccess { get; } = "webplayer_access";
    }
}
