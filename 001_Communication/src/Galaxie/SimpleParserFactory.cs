/*
 * Maps each concrete request type to the parser type that reads its answer, then resolves parser
 * instances from the injected service provider. The constructor fills the map through
 * RegisterParser, which rejects duplicates. CreateParser checks that the type derives from
 * BaseRequest, looks up the exact type and asks the provider for the parser. Several request types
 * share one parser, so the map is many-to-one. Disposing clears the map, after which every lookup
 * fails until types are registered again.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Communication.Galaxie.Request;
using Communication.Galaxie.Request.Implementation;

namespace Communication.Galaxie
{
    internal class SimpleParserFactory : IParserFactory
    {
        /// <summary>
        /// Parser instances come from here, so whether CreateParser returns a new or shared parser
        /// depends on how the parser type is registered in the provider.
        /// </summary>
        private readonly IServiceProvider serviceProvider;
        /// <summary>
        /// Cached so CreateParser does not rebuild the BaseRequest type info for each assignability
        /// check.
        /// </summary>
        private readonly TypeInfo BASE_REQUEST_TYPE_INFO = typeof(BaseRequest).GetTypeInfo();

        /// <summary>
        /// Keyed by request type, valued by parser type; keys stay unique because RegisterParser
        /// throws instead of overwriting. It is an instance field despite the constant-style name.
        /// </summary>
        private readonly IDictionary<Type, Type> TYPE_MAPPING = new Dictionary<Type, Type>();

        public SimpleParserFactory(IServiceProvider serviceProvider)
        {
            this.serviceProvider = serviceProvider ?? throw new ArgumentNullException(nameof(serviceProvider));

            // Registering any request type twice here makes the constructor throw
            // InvalidOperationException. Registration order has no effect on lookups.
            RegisterParser<ApproveAgreements, Request.Parser.ApproveAgreements>();
            RegisterParser<AuthenticateDeviceQrCode, Request.Parser.AuthenticateDeviceQrCode>();
            RegisterParser<ChangePage, Request.Parser.ChangePage>();
            RegisterParser<ContactUs, Request.Parser.ContactUs>();
            RegisterParser<CreateStoreSubscription, Request.Parser.CreateStoreSubscription>();
            RegisterParser<CreateChannelMix, Request.Parser.CreateChannelMix>();
            RegisterParser<CreateProfile, Request.Parser.CreateProfile>();
            RegisterParser<DeleteProfile, Request.Parser.DeleteProfile>();
            RegisterParser<EditChannelMix, Request.Parser.EditChannelMix>();
            RegisterParser<GetAllStandardChannelsRequest, Request.Parser.GetAllStandardChannelsParser>();
            RegisterParser<GetCarouselItemsRequest, Request.Parser.GetCarouselItemsParser>();
            RegisterParser<GetChannelsByChannelListIdRequest, Request.Parser.GetChannelsByChannelListIdParser>();
            RegisterParser<GetChannelById, Request.Parser.GetChannelById>();
            RegisterParser<GetChannelHistory, Request.Parser.GetChannelHistory>();
            RegisterParser<GetChannelsByGenre, Request.Parser.GetChannelsByGenre>();
            RegisterParser<GetChannelMixes, Request.Parser.GetChannelMixes>();
            RegisterParser<GetChannelsForChannelMixId, Request.Parser.GetChannelsForChannelMixId>();
            RegisterParser<GetCommunicationPreferenceCenterUrl, Request.Parser.GetCommunicationPreferenceCenterUrl>();
            RegisterParser<GetContactUsCategories, Request.Parser.GetContactUsCategories>();
            RegisterParser<GetExclusivities, Request.Parser.GetExclusivities>();
            RegisterParser<GetFavorites, Request.Parser.GetFavorites>();
            RegisterParser<GetFeatures, Request.Parser.GetFeatures>();
            RegisterParser<GetFeaturesWithoutSession, Request.Parser.GetFeaturesWithoutSession>();
            RegisterParser<GetGenres, Request.Parser.GetGenres>();
            RegisterParser<GetItemSectionRequest, Request.Parser.GetItemSectionParser>();
            RegisterParser<GetMetadataLists, Request.Parser.GetMetadataLists>();
            RegisterParser<GetNewChannels, Request.Parser.GetNewChannels>();
            RegisterParser<GetNextTracks, Request.Parser.GetNextTracks>();
            RegisterParser<GetOperator, Request.Parser.GetOperator>();
            // GetOperatorWithSession reuses the GetOperator parser, and GetAutoDetectedOperators
            // below reuses the GetOperatorList parser, so both pairs of answers must keep the same
            // shape.
            RegisterParser<GetOperatorWithSession, Request.Parser.GetOperator>();
            RegisterParser<GetOperatorList, Request.Parser.GetOperatorList>();
            RegisterParser<GetPageStructureRequest, Request.Parser.GetPageStructureParser>();
            RegisterParser<GetAutoDetectedOperators, Request.Parser.GetOperatorList>();
            RegisterParser<GetPrivacyPolicy, Request.Parser.GetPrivacyPolicy>();
            RegisterParser<GetPrivacyPolicyWithoutSession, Request.Parser.GetPrivacyPolicyWithoutSession>();
            RegisterParser<GetProfileList, Request.Parser.GetProfileList>();
            RegisterParser<GetProfileTuneHistory, Request.Parser.GetProfileTuneHistory>();
            RegisterParser<GetProfileTuneHistoryDetail, Request.Parser.GetProfileTuneHistoryDetail>();
            RegisterParser<GetRecommendations, Request.Parser.GetRecommendations>();
            RegisterParser<GetServerInfo, Request.Parser.GetServerInfo>();
            RegisterParser<GetShareText, Request.Parser.GetShareText>();
            RegisterParser<GetSkipLimitConfiguration, Request.Parser.GetSkipLimitConfiguration>();            
            RegisterParser<GetSmartTunerChannels, Request.Parser.GetSmartTunerChannels>();
            RegisterParser<GetSongs, Request.Parser.GetSongs>();
            RegisterParser<GetStoreAccount, Request.Parser.GetStoreAccount>();
            RegisterParser<GetStoreAvailability, Request.Parser.GetStoreAvailability>();
            RegisterParser<GetStoreAvailableProductsRequest, Request.Parser.GetStoreAvailableProductsParser>();
            RegisterParser<GetTermsAndConditions, Request.Parser.GetTermsAndConditions>();
            RegisterParser<GetTermsAndConditionsWithoutSession, Request.Parser.GetTermsAndConditionsWithoutSession>();
            RegisterParser<GetTopChannels, Request.Parser.GetTopChannels>();
            RegisterParser<GetChannelFilterCategoryTags, Request.Parser.GetChannelFilterCategoryTags>();
            RegisterParser<GetFilteredChannels, Request.Parser.GetFilteredChannels>();
            // All five account-linking variants are parsed by the single LinkAccount parser.
            RegisterParser<LinkAccountByFreeModeRequest, Request.Parser.LinkAccount>();
            RegisterParser<LinkAccountByPairingCode, Request.Parser.LinkAccount>();
            RegisterParser<LinkAccountByAutoDetection, Request.Parser.LinkAccount>();
            RegisterParser<LinkAccountBySSO, Request.Parser.LinkAccount>();
            RegisterParser<LinkAccountByWatermark, Request.Parser.LinkAccount>();
            RegisterParser<LoginRefresh, Request.Parser.LoginRefresh>();
            RegisterParser<LogNavigationEvent, Request.Parser.LogNavigationEvent>();
            RegisterParser<LogNavigationEventWithoutSession, Request.Parser.LogNavigationEvent>();
            RegisterParser<LogOn, Request.Parser.LogOn>();
            RegisterParser<LogPlayEvents, Request.Parser.LogPlayEvents>();
            RegisterParser<LogSessionEnd, Request.Parser.LogSessionEnd>();
            // The priority variant shares the LoginRefresh parser.
            RegisterParser<PriorityLoginRefresh, Request.Parser.LoginRefresh>();
            RegisterParser<ResetProfile, Request.Parser.ResetProfile>();
            RegisterParser<SaveMetaChannelOptionsSelection, Request.Parser.SaveMetaChannelOptionsSelection>();
            RegisterParser<SearchMetadata, Request.Parser.SearchMetadata>();
            RegisterParser<SelectPermanentProfile, Request.Parser.SelectPermanentProfile>();
            RegisterParser<SendMarketingCommunicationPreferences, Request.Parser.SendMarketingCommunicationPreferences>();
            RegisterParser<SetLikeStatus, Request.Parser.SetLikeStatus>();
            RegisterParser<StartGracePeriod, Request.Parser.StartGracePeriod>();
            RegisterParser<StartStingrayTrial, Request.Parser.StartStingrayTrial>();
            RegisterParser<SwitchProfile, Request.Parser.SwitchProfile>();
            RegisterParser<TuneStation, Request.Parser.TuneStation>();
            RegisterParser<UpdateProfile, Request.Parser.UpdateProfile>();
            // UserForgotPassword is answered by the ResetPassword parser, whose name differs from
            // the request's.
            RegisterParser<UserForgotPassword, Request.Parser.ResetPassword>();
            
            RegisterParser<GuestUpgradeToUserPassRequest, Request.Parser.GuestUpgradeToUserPassParser>();
            RegisterParser<GuestUpgradeToFacebookRequest, Request.Parser.GuestUpgradeToFacebookParser>();
            RegisterParser<GuestUpgradeToAppleRequest, Request.Parser.GuestUpgradeToAppleParser>();
            RegisterParser<LogoutOAuth, Request.Parser.LogoutOAuth>();

        }

        #region IParserFactory Implementation

        public Request.Parser.IParser CreateParser(Type requestType)
        {
            // Rejects types outside the BaseRequest hierarchy before lookup. For example, passing
            // typeof(string) throws ArgumentException rather than InvalidOperationException.
            if (!BASE_REQUEST_TYPE_INFO.IsAssignableFrom(requestType.GetTypeInfo()))
            {
                throw new ArgumentException("Request type must derive from BaseRequest.", nameof(requestType));
            }

            // The lookup matches the exact type, so a subclass of a registered request fails
            // unless it is registered itself. If the provider has no service for the parser type,
            // GetService yields null and the cast passes null through to the caller.
            if (TYPE_MAPPING.TryGetValue(requestType, out Type parserType))
                return (Request.Parser.IParser)serviceProvider.GetService(parserType);
            else
                throw new InvalidOperationException($"There are no parser registered for type '{requestType.FullName}'.");
        }

        #endregion

        #region IDisposable Support

        /// <summary>
        /// Clears the registrations and suppresses finalization; the object stays usable but holds
        /// no mappings.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Public, so extra mappings can be added after construction, including after Dispose. The
        /// constraints limit TParser to reference types implementing IParser.
        /// </summary>
        public void RegisterParser<TRequest, TParser>()
            where TRequest : BaseRequest
            where TParser : class, Request.Parser.IParser
        {
            var typeOfRequest = typeof(TRequest);
            if (TYPE_MAPPING.ContainsKey(typeof(TRequest)))
            {
                throw new InvalidOperationException($"SimpleParserFactory already contains a registration entry for type TRequest '{typeOfRequest.FullName}'.");
            }

            // The indexer assignment is reached only when the key is absent, because the
            // ContainsKey check above throws first.
            TYPE_MAPPING[typeOfRequest] = typeof(TParser);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // After clearing, CreateParser throws InvalidOperationException for every request
                // type.
                TYPE_MAPPING?.Clear();
            }
        }

        #endregion
    }
}
