using Stingray.UI.Graphic;

namespace Galaxie.Core.Page.Toast
{
    /// <summary>
    /// Base for toast settings; each subclass fixes ToastType in its constructor so the presenter
    /// can tell which fields to read.
    /// </summary>
    public abstract class ToastSettings
    {
        public ToastType ToastType { get; protected set; }
    }

    /// <summary>
    /// For a message like
    /// You now "+" {LikeableName}
    /// </summary>
    public class LikeableStatusChangedToastSettings : ToastSettings
    {
        public LikeableStatusChangedToastSettings()
        {
            // The type is set here and the setter is protected, so a settings object always
            // reports the kind matching its class.
            ToastType = ToastType.LikeableStatusChanged;
        }

        public string EventText { get; set; }//"like"

        public string LikeableName { get; set; }//"channel"
    }

    /// <summary>
    /// For a message like
    /// You now "+" channel "BBC one"
    /// </summary>
    public class ChannelStatusChangedToastSettings : ToastSettings
    {
        public ChannelStatusChangedToastSettings()
        {
            ToastType = ToastType.ChannelStatusChanged;
        }

        public string ChannelName { get; set; }
        public string EventText { get; set; }
    }

    /// <summary>
    /// For a message like
    /// The channel "BBC One" is not available for the test
    /// </summary>
    public class WarningToastSettings : ToastSettings
    {
        public WarningToastSettings()
        {
            ToastType = ToastType.Warning;
        }

        public string Line1 { get; set; }//"Channel “BBC One” "

        public string Line2 { get; set; }//"is not available for the test"
    }

    /// <summary>
    /// Single-line variant of the warning toast, carrying one Text instead of Line1 and Line2.
    /// </summary>
    public class WarningToastSingleTextSettings : ToastSettings
    {
        public WarningToastSingleTextSettings()
        {
            ToastType = ToastType.WarningSingleText;
        }

        public string Text { get; set; }
    }

    public class AlertToastSettings : ToastSettings
    {
        public AlertToastSettings()
        {
            ToastType = ToastType.Alert;
            // Alert toasts start red; callers may still replace ToastColor after construction.
            ToastColor = Constant.UI.Colors.RedHeartColor;
        }

        public Color ToastColor { get; set; }

        public string Text { get; set; }
    }
}
