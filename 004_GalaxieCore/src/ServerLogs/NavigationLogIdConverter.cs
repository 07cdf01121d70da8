/*
 * Translates internal page ids into the page names written to navigation logs.
 */
namespace Galaxie.Core.ServerLogs
{
    public static class NavigationLogIdConverter
    {
        /// <summary>
        /// Matching is exact and case-sensitive. Ids with no entry are returned unchanged, and a
        /// null id matches no case, so it comes back as null. For example, "page_tuner" gives
        /// "Tuner", while "page_other" gives "page_other".
        /// </summary>
        public static string PageIdToLogId(string pageId)
        {
            switch (pageId)
            {
                case "page_provider_log_on":
                    return "SSOWeb";
                case "page_landing":
                    return "Landing";
                case "page_eula_agreement":
                    return "EulaAgreement";
                case "page_alarm_timer":
                    return "Clock";
                case "page_contact_agreement":
                    return "SpecialOffersAgreement";
                case "page_permanent_profile":
                    return "AuthenticationSuccess";
                case "page_tuner":
                    return "Tuner";
                case "page_preauthorization":
                    return "PreauthorizationAvailable";
                case "page_top_provider":
                    return "TopProviders";
                case "page_account_management":
                    return "Account";
                case "page_create_account":
                    return "CreateAccount";
                case "page_log_on":
                    return "LogOn";
                case "page_genres":
                    return "Genres";
                case "page_provider_list":
                    return "AllProviderList";
                // Log names do not always follow the id, so each one has to be looked up here. For
                // example, the vibe mixer page is logged as "ChannelFilterMixer".
                case "page_vibe_mixer":
                    return "ChannelFilterMixer";
                case "page_exclusivities_list":
                    return "Exclusivities";
                case "page_postpone_authentication":
                    return "PostponeAuthentication";
                case "page_pairing_1":
                    return "PairingPage1";
                case "page_pairing_2":
                    return "PairingPage2";
                case "page_pairing_3":
                    return "PairingPage3";
                // The pairing pages keep their numbers in the log name, but the detect page is
                // logged as "PairingCode".
                case "page_pairing_detect":
                    return "PairingCode";
                case "page_watermark":
                    return "Watermark";
                case "page_my_history":
                    return "MyHistory";
                case "page_most_popular":
                    return "MostPopular";
                case "page_my_preferences":
                    return "MyPreferences";
                case "page_new_channels":
                    return "NewChannels";
                case "page_recommendations_list":
                    return "Recommendations";
                case "page_my_channel":
                    return "MyChannels";
            }
            // This fallback means new pages appear in logs under their raw id until a mapping is
            // added.
            return pageId;
        }
    }
}
