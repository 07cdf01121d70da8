/*
 * Notification identifiers and channel ids; the music channel id also configures marketing cloud
 * notifications.
 */
namespace SylaTor
{
    public class AndroidNotifications
    {
        public enum Ids
        {
            Player = 1,
        }


        public class Channels
        {
            public const string MUSIC = "stingrayMusic";
        }
    }
}
