/*
 * Builds the preferences request: one subscription entry per MailingListInfo, each with the
 * converted list name and the subscribed flag. It asks for the profile list and PROFILE_INFO, as
 * the log-on and upgrade requests do, and its SequentialType is Session.
 */
using System.Collections.Generic;
using Communication.Galaxie.Request.Parameters;
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Sends which mailing lists the user subscribes to; the answer is the new session.
    /// </summary>
    internal class SendMarketingCommunicationPreferences : BaseRequest
    {
        public virtual IEnumerable<MailingListInfo> MailingListInfos { private get; set; }

        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override string Path => "SendMarketingCommunicationPreferences";

        public override SequentialType SequentialType => Request.SequentialType.Session;

        public override ProtoBuf.IExtensible GetData()
        {
            var proto = new GalaxieApi.SendMarketingCommunicationPreferencesRequest
            {
                session_token = Token,
                get_profile_list = true
            };
            // Entries are sent in enumeration order and duplicates are not merged; a null
            // MailingListInfos throws in the foreach.
            foreach (var info in MailingListInfos)
            {
                // Each entry carries its IsSubscribed value, so the request reports both
                // subscriptions and unsubscriptions.
                proto.marketing_mailing_list_subcription_info.Add(new GalaxieApi.GMarketingMailingListSubcriptionInfo
                {
                    marketing_mailing_list_name = ProtobufUtil.ToProtoMailingList(info.MailingList),
                    isSubscribed = info.IsSubscribed
                });
            }
            proto.data_option.Add(GalaxieApi.GDataOption.Enum.PROFILE_INFO);
            return proto;
        }
    }
}
