using System.CodeDom.Compiler;

namespace Galaxie.Core.Page;

[GeneratedCode("Czar", "1.125.176.11245ad3fba131a1732b8da86c7f626af6fc83e0cd8d424d076b252a5c4c")]
public class ImagesAndroid
{
	public static string Alarm { get; } = "alarm";

	public static string AndroidAutoLikeOn { get; } = "android_auto_like_on";

	public static string AndroidAutoSkipDisabled { get; } = "android_auto_skip_disabled";

	public static string AndroidAutoSmartTuner1 { get; } = "android_auto_smart_tuner_1";

	public static string AndroidAutoSmartTuner1Disabled { get; } = "android_auto_smart_tuner_1_disabled";

	public static string AndroidAutoSmartTuner2 { get; } = "android_auto_smart_tuner_2";

	public static string AndroidAutoSmartTuner2Disabled { get; } = "android_auto_smart_tuner_2_disabled";

	public static string AndroidAutoSmartTuner3 { get; } = "android_auto_smart_tuner_3";

	public static string AndroidAutoSmartTuner3Disabled { get; } = "android_auto_smart_tuner_3_disabled";

	public static string AndroidAutoSmartTuner4 { get; } = "android_auto_smart_tuner_4";

	public static string AndroidAutoSmartTuner4Disabled { get; } = "android_auto_smart_tuner_4_disabled";

	public static string AndroidAutoSmartTuner5 { get; } = "android_auto_smart_tuner_5";

	public static string AndroidAutoSmartTuner5Disabled { get; } = "android_auto_smart_tuner_5_disabled";

	public static string AndroidAutoTransparentButton { get; } = "android_auto_transparent_button";

	public static string AppthemeBtnCheckOffDisabledFocusedHoloLight { get; } = "apptheme_btn_check_off_disabled_focused_holo_light";

	public static string AppthemeBtnCheckOffDisabledHoloLight { get; } = "apptheme_btn_check_off_disabled_holo_light";

	public static string AppthemeBtnCheckOffFocusedHoloLight { get; } = "apptheme_btn_check_off_focused_holo_light";

	public static string AppthemeBtnCheckOffHoloLight { get; } = "apptheme_btn_check_off_holo_light";

	public static string AppthemeBtnCheckOffPressedHoloLight { get; } = "apptheme_btn_check_off_pressed_holo_light";

	public static string AppthemeBtnCheckOnDisabledFocusedHoloLight { get; } = "apptheme_btn_check_on_disabled_focused_holo_light";

	public static string AppthemeBtnCheckOnDisabledHoloLight { get; } = "apptheme_btn_check_on_disabled_holo_light";

	public static string AppthemeBtnCheckOnFocusedHoloLight { get; } = "apptheme_btn_check_on_focused_holo_light";

	public static string AppthemeBtnCheckOnHoloLight { get; } = "apptheme_btn_check_on_holo_light";

	public static string AppthemeBtnCheckOnPressedHoloLight { get; } = "apptheme_btn_check_on_pressed_holo_light";

	public static string AppthemeSpinnerDefaultHoloLight9 { get; } = "apptheme_spinner_default_holo_light.9";

	public static string AppthemeSpinnerDisabledHoloLight9 { get; } = "apptheme_spinner_disabled_holo_light.9";

	public static string AppthemeSpinnerFocusedHoloLight9 { get; } = "apptheme_spinner_focused_holo_light.9";

	public static string AppthemeSpinnerPressedHoloLight9 { get; } = "apptheme_spinner_pressed_holo_light.9";

	public static string AppthemeTextSelectHandleLeft { get; } = "apptheme_text_select_handle_left";

	public static string AppthemeTextSelectHandleMiddle { get; } = "apptheme_text_select_handle_middle";

	public static string AppthemeTextSelectHandleRight { get; } = "apptheme_text_select_handle_right";

	public static string AppthemeTextfieldActivatedHoloLight9 { get; } = "apptheme_textfield_activated_holo_light.9";

	public static string AppthemeTextfieldDefaultHoloLight9 { get; } = "apptheme_textfield_default_holo_light.9";

	public static string AppthemeTextfieldDisabledFocusedHoloLight9 { get; } = "apptheme_textfield_disabled_focused_holo_light.9";

	public static string AppthemeTextfieldDisabledHoloLight9 { get; } = "apptheme_textfield_disabled_holo_light.9";

	public static string AppthemeTextfieldFocusedHoloLight9 { get; } = "apptheme_textfield_focused_holo_light.9";

	public static string AppwidgetBgPressed9 { get; } = "appwidget_bg_pressed.9";

	public static string AppwidgetDarkBg9 { get; } = "appwidget_dark_bg.9";

	public static string AppwidgetDarkBgFocused9 { get; } = "appwidget_dark_bg_focused.9";

	public static string AppwidgetPreview { get; } = "appwidget_preview";

	public static string ArrowsLeft { get; } = "arrows_left";

	public static string ArrowsRight { get; } = "arrows_right";

	public static string BusinessAppwidgetPreview { get; } = "business_appwidget_preview";

	public static string BusinessIcLauncher { get; } = "business_ic_launcher";

	public static string BusinessIcLauncherR { get; } = "business_ic_launcher_r";

	public static string GalaxieLogo { get; } = "galaxie_logo";

	public static string IcLauncher { get; } = "ic_launcher";

	public static string IcLauncherR { get; } = "ic_launcher_r";

	public static string IconAlarm { get; } = "icon_alarm";

	public static string IconNotificationStingray { get; } = "icon_notification_stingray";

	public static string NotificationInvisible { get; } = "notification_invisible";

	public static string NotificationPlay { get; } = "notification_play";

	public static string NotificationSkip { get; } = "notification_skip";

	public static string NotificationStop { get; } = "notification_stop";

	public static string Spinner48InnerHolo { get; } = "spinner_48_inner_holo";

	public static string Spinner48OuterHolo { get; } = "spinner_48_outer_holo";
}
