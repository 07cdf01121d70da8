using System.Collections.Generic;
using Communication.Galaxie.Model;
using Communication.Galaxie.Request.Parameters;
using Stingray.UI.Utils;

namespace Communication.Galaxie
{
    /// <summary>
    /// Here define the API nd data model for basic queries that don't rely on
    /// any session specific properties.
    /// Unless specified otherwise, the query are unauthenticated.
    /// </summary>
    public interface IQueries
    {
        /// <summary>
        /// The ICDS Api provides a way to link a device by scanning a QRCode.
        /// </summary>
        /// <param name="qrCode"></param>
        /// <returns></returns>
        Promise<StingrayVoid, Error> AuthenticateDeviceQrCode(string qrCode);


        /// <summary>
        /// This service provides the features catalog that the current application should show
        /// to the user. The feature referentiel is dependant on the platform/product that sent
        /// the request.
        /// </summary>
        /// <param name="clientIp">This parameter is ignored by server unless it is running in debug/qa mode.</param>
        /// <param name="mobileNetworkName">This is only valid option is enumerate(s)</param>
        /// <returns></returns>
        Promise<FeatureList, Error> GetFeatures(string clientIp,
                                                string mobileNetworkName);

        /// <summary>
        /// Provide the server information (minimum server version supported and MMA system notifications)
        /// </summary>
        /// <returns></returns>
        Promise<ServerInfo, Error> GetServerInfo();

        /// <summary>
        /// Gets a section by section id and page id
        /// </summary>
        /// <param name="pageID="></param>
        /// <param name="secionID="></param>
        /// <returns>Returns the corresponding ItemSection</returns>
        Promise<SectionItemList, Error> GetItemSection(string pageID, string sectionID);


        /// <summary>
        /// Returns an ImageItem list base on a language
        /// </summary>
        /// <param name="language=Language"></param>
        /// <returns>Returns list of ImageItems</returns>
        Promise<CarouselImageItemList, Error> GetCarouselItems(string language);


        /// <summary>
        /// Gets a page structure by page id
        /// </summary>
        /// <param name="pageID="></param>
        /// <returns>Returns the page structure</returns>
        Promise<PageCollection, Error> GetPageStructure(string pageID);

        /// <summary>
        /// Retrieve the contact us categories
        /// </summary>
        /// <returns></returns>
        Promise<ContactUsCategoryCollection, Error> GetContactUsCategories();

        /// <summary>
        /// Provide the TermsAndConditions content
        /// </summary>
        /// <returns>The TermsAndConditions content</returns>
        Promise<Content, Error> GetTermsAndConditions();
        
        /// <summary>
        /// Provide the private policy content
        /// </summary>
        /// <returns>The privacy policy content</returns>
        Promise<Content, Error> GetPrivacyPolicy();


        /// <summary>
        /// Obtain a list of context-sensitive exclusivities that could be applied to a given user
        /// for which it is eligible or for which it has accepted the terms.
        /// </summary>
        /// <param name="option"></param>
        /// <returns></returns>
        Promise<ExclusivitiesCollection, Error> GetExclusivities(IEnumerable<DataOption> option);

        /// <summary>
        /// Provide all audio channels that are public (station list)
        /// The returned value might already be cached by the TDS in Whazzup.
        /// The channel type filter doesn't apply to featured channel list.
        /// </summary>
        /// <param name="option"></param>
        /// <returns></returns>
        Promise<PaginatedList, Error> GetAllStandardChannels(PaginatedListOption option);

        /// <summary>
        /// Provide the history of the given channelId that the user has access to.
        /// </summary>
        /// <param name="channelId"></param>
        /// <param name="option"></param>
        /// <returns></returns>
        Promise<PaginatedList, Error> GetChannelHistory(string channelId, PaginatedListOption option);

        /// <summary>
        /// Provide query of channel
        /// </summary>
        /// <param name="channelId"></param>
        /// <param name="dataOption"></param>
        /// <returns></returns>
        Promise<ChannelCollection, Error> GetChannelById(IEnumerable<string> channelId, IEnumerable<DataOption> dataOption);

        /// <summary>
        /// Provide channels for a given channel list id
        /// </summary>
        /// <param name="id"></param>
        /// <param name="option"></param>
        /// <returns></returns>
        Promise<PaginatedList, Error> GetChannelsByChannelListId(string id, PaginatedListOption option);

        /// <summary>
        /// Provide channels for a given genre
        /// </summary>
        /// <param name="genreId"></param>
        /// <param name="dataOption"></param>
        /// <returns></returns>
        Promise<ChannelCollection, Error> GetChannelsByGenre(string genreId, IEnumerable<DataOption> dataOption);

        /// <summary>
        /// Provide all genres for current operator and user
        /// </summary>
        /// <param name="dataOption"></param>
        /// <returns></returns>
        Promise<GenreCollection, Error> GetGenres(IEnumerable<DataOption> dataOption);

        /// <summary>
        /// Populate the specified channels users can seed in TuneToMyStation.
        /// Used for channel picker.
        /// </summary>
        /// <param name="seedChannelId"></param>
        /// <param name="dataOption"></param>
        /// <returns></returns>
        Promise<ChannelCollection, Error> GetSmartTunerChannels(string seedChannelId, IEnumerable<DataOption> dataOption);

        /// <summary>
        /// Provide all new stations on the current platform every period of time
        /// (did not play that channel). The returned value might already be cached.
        /// There is channel type filter available.
        /// </summary>
        /// <param name="option"></param>
        /// <returns></returns>
        Promise<PaginatedList, Error> GetNewChannels(PaginatedListOption option);

        /// <summary>
        /// Generic service that provides a paginatedlist that corresponds to your profile metadata
        /// list query. Query provided will be executed on the tunehistory table, that lists songs
        /// and channels tuned.
        /// </summary>
        /// <param name="query">Generic query for the playout history</param>
        /// <returns>PaginatedLists of list of songs and channels tuned</returns>
        Promise<PaginatedListCollection, Error> GetMetadataLists(IEnumerable<QueryParam> query);
        
        /// <summary>
        /// Provide the pagination options to navigate inside a paginated list.
        /// </summary>
        /// <param name="action"></param>
        /// <param name="paginatedLists"></param>
        /// <returns></returns>
        Promise<PaginatedListCollection, Error> ChangePage(ChangePageAction action,
                                                           IEnumerable<PaginatedList> paginatedLists);


        /// <summary>
        /// Provide the channel flow that is, the history entries starting from now.
        /// </summary>
        /// <param name="option"></param>
        /// <returns></returns>
        Promise<PaginatedList, Error> GetProfileTuneHistory(PaginatedListOption option, bool uniqueTunes, bool aggregateTunes, bool filterEmptyDetails);

        /// <summary>
        /// Provide all details of a history entry
        /// </summary>
        /// <param name="option"></param>
        /// <returns></returns>
        Promise<PaginatedList, Error> GetProfileTuneHistoryDetail(string tuneEventDetailId, PaginatedListOption option);

        /// <summary>
        /// Provide the profile current favorites list.
        /// </summary>
        /// <returns></returns>
        Promise<PaginatedList, Error> GetFavorites(IEnumerable<LikeableType> likeableTypes, LikeStatus likeStatus, PaginatedListOption option);
        /// <summary>
        /// Same as the overload above, but limited to favourites linked to the given channel.
        /// </summary>
        Promise<PaginatedList, Error> GetFavorites(IEnumerable<LikeableType> likeableTypes, LikeStatus likeStatus, PaginatedListOption option, string channelId);

        /// <summary>
        /// Send a the profile like compliment to the given track id.
        /// </summary>
        /// <param name="channelId">The channel the song was played on if any</param>
        /// <returns></returns>
        Promise<SetLikeStatusAnswer, Error> SetLikeStatus(LikeableType likeableType, string id, LikeStatus likeStatus, string channelId, bool isPlayin);
        
        /// <summary>
        /// Returns the list of recommended channels for the user.
        /// </summary>
        /// <param name="option"></param>
        /// <returns></returns>
        Promise<PaginatedList, Error> GetRecommendations(PaginatedListOption option);



        /// <summary>
        /// This call request the portal login application with the properly supported presentation informations
        /// given platform and current operator.
        /// </summary>
        /// <param name="backUrl"></param>
        /// <returns></returns>
        Promise<UserPreferenceCenterData, Error> GetUserPreferenceCenterUri(string backUrl);

        /// <summary>
        /// Stingray mobile channel expression. Not to be confuse with SearchAvailable Channels which do not cover MEI/TuneFileShare methods.
        /// that refered both search and seed name.
        /// </summary>
        /// <returns></returns>
        Promise<SearchResultCollection, Error> GetSearchResult(string searchText,
                                                               PaginatedListOption option,
                                                               List<SearchItemType> searchItemTypes,
                                                               List<SearchDataMatcherType> dataMatcherTypes);

        /// <summary>
        /// Provide the top channels.
        /// </summary>
        /// <param name="option"></param>
        /// <returns></returns>
        Promise<PaginatedList, Error> GetTopChannels(PaginatedListOption option);

        /// <summary>
        /// returns store products for store availability for current operator.
        /// </summary>
        /// <returns></returns>
        Promise<StoreAvailableProducts, Error> GetStoreAvailableProducts();

        /// <summary>
        /// returns store(apple/google/recurly) availability for current operator
        /// </summary>
        /// <returns></returns>
        Promise<StoreAvailability, Error> GetStoreAvailability();

        /// <summary>
        /// returns store account for store availability for current operator.
        /// </summary>
        /// <returns></returns>
        Promise<StoreAccount, Error> GetStoreAccount(StoreType store);

        /// <summary>
        /// Sends a contact message; the category key should come from GetContactUsCategories.
        /// </summary>
        Promise<StingrayVoid, Error> ContactUs(string contactUsCategoryKey, string email, string name, string comment);

        /// <summary>
        /// clientIp and mobileNetworkName play the same role as in GetFeatures.
        /// </summary>
        Promise<ProviderListCollection, Error> GetAutoDetectedOperators(IEnumerable<DataOption> dataOption, string clientIp, string mobileNetworkName);

        /// <summary>
        /// Get list of supported Operators
        ///
        /// returns List[Operator] w/ corresponding details by Operator
        /// </summary>
        /// <param name="dataOption"></param>
        /// <returns></returns>
        Promise<ProviderListCollection, Error> GetProviderList(IEnumerable<DataOption> dataOption);

        /// <summary>
        /// Looks up one provider by id; dataOption chooses which related data comes back.
        /// </summary>
        Promise<Provider, Error> GetProviderById(string id, IEnumerable<DataOption> dataOption);

        /// <summary>
        /// Resolves the provider from the current session instead of from an id.
        /// </summary>
        Promise<Provider, Error> GetProviderWithSession(IEnumerable<DataOption> dataOption);

        /// <summary>
        /// Request to reset the called email's password.
        /// </summary>
        /// <param name="email"></param>
        /// <returns></returns>
        Promise<StingrayVoid, Error> GalaxieOperatorResetPassword(string email);

        /// <summary>
        /// Provides the information regarding the skip limit configuration.
        /// </summary>
        /// <returns></returns>
        Promise<SkipLimitConfiguration, Error> GetSkipLimitConfiguration();

        /// <summary>
        /// Save selection of meta channel options per category (up to MaxSeeds selections) and then returns the top smartlisten channels
        /// </summary>
        /// <param name="channelId"></param>
        /// <param name="categories"></param>
        /// <returns></returns>
        Promise<Model.Channel, Error> SaveMetaChannelOptionsSelection(string channelId, MetaChannelCategory[] categories);

        /// <summary>
        /// get share message and share url
        /// </summary>
        /// <param name="channelId"></param>
        /// <returns></returns>
        Promise<ShareText, Error> GetShareText(string channelId);

        /// <summary>
        /// Get information about a list of songs
        /// </summary>
        /// <param name="songIds"></param>
        /// <param name="dataOption"></param>
        Promise<SongList, Error> GetSongs(IEnumerable<string> songIds, IEnumerable<DataOption> dataOption);
    }
}
