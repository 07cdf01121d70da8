using MobileAPI.Additions.Model;

namespace Communication.AppServer.ServerLogs
{
    /// <summary>
    /// The app was opened: for the first time or not, from the background or not, and through
    /// which link if any. Sent with the batch log.
    /// </summary>
    public class LogAppOpened : DataLakeLog
    {
        private const string EVENT_NAME = "app_opened";
        private const string PROPERTY_IS_FIRST_LAUNCH = "is_first_launch";
        private const string PROPERTY_FROM_BACKGROUND = "from_background";
        private const string PROPERTY_DEEPLINK = "deeplink";

        public LogAppOpened(bool isFirstLaunch, bool fromBackground, string deeplink) : base(EVENT_NAME)
        {
            Properties[PROPERTY_IS_FIRST_LAUNCH] = isFirstLaunch;
            Properties[PROPERTY_FROM_BACKGROUND] = fromBackground;
            if (!string.IsNullOrEmpty(deeplink))
            {
                Properties[PROPERTY_DEEPLINK] = deeplink;
            }
        }
    }
}
