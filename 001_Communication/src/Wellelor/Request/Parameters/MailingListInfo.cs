using com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Parameters
{
    /// <summary>
    /// Contains the mailing list's type and whether the user is subscribed
    /// </summary>
    public class MailingListInfo
    {
        /// <summary>
        /// Whether user is subscribed to this mailing list type or not
        /// </summary>
        public bool IsSubscribed { get; set; }
        /// <summary>
        /// Specify the mailing list whose status is passed in IsSubscribed param.
        /// </summary>
        public MailingListType MailingList { get; set; }
    }
}
