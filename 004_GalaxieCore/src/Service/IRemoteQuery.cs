/*
 * Declares the remote query surface: every member returns a Stingray Promise that rejects with an
 * Error and otherwise resolves with a result, mostly a type from Galaxie.Core.Data.Model. Many
 * queries come in pairs, a plain form and one that takes DataOption values or a
 * PaginatedListOption. Paginated queries return a PaginatedList, which ChangePage and GetNextPage
 * accept back as input, so paging works by passing a received list into the next call.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Communication.Galaxie.Request.Parameters;
using Galaxie.Core.Data.Model;
using Stingray.UI.Utils;
using CarouselImageItem = Galaxie.Core.Data.Model.CarouselImageItem;
using Channel = Galaxie.Core.Data.Model.Channel;
using ContactUsCategory = Galaxie.Core.Data.Model.ContactUsCategory;
using Content = Galaxie.Core.Data.Model.Content;
using Exclusivities = Galaxie.Core.Data.Model.Exclusivities;
using Feature = Galaxie.Core.Data.Model.Feature;
using Genre = Galaxie.Core.Data.Model.Genre;
using PageCollection = Galaxie.Core.Data.Model.PageCollection;
using PaginatedList = Galaxie.Core.Data.Model.PaginatedList;
using Provider = Galaxie.Core.Data.Model.Provider;
using ProviderListCollection = Galaxie.Core.Data.Model.ProviderListCollection;
using SearchResultCollection = Galaxie.Core.Data.Model.SearchResultCollection;
using SectionItemList = Galaxie.Core.Data.Model.SectionItemList;
using ServerInfo = Galaxie.Core.Data.Model.ServerInfo;
using SkipLimitConfiguration = Galaxie.Core.Data.Model.SkipLimitConfiguration;
using Track = Galaxie.Core.Data.Model.Track;

namespace Galaxie.Core.Service
{
	public interface IRemoteQuery
	{
		/// <summary>
		/// Calls that resolve with StingrayVoid, like this QR code authentication, ContactUs and
		/// the password reset, signal success without returning data.
		/// </summary>
		Promise<StingrayVoid, Error> AuthenticateDeviceQrCode(string qrCode);
		/// <summary>
		/// ChangePage takes a ChangePageAction plus a PaginatedList received earlier and resolves
		/// with another PaginatedList, so no separate page index is passed.
		/// </summary>
		Promise<PaginatedList, Error> ChangePage(ChangePageAction action, PaginatedList model);
		Promise<StingrayVoid, Error> ContactUs(ContactUsCategory category, string email, string name, string comment);
		Promise<StingrayVoid, Error> GalaxieOperatorResetPassword(string email);
		Promise<PaginatedList, Error> GetAllStandardChannels();
		Promise<PaginatedList, Error> GetArtistRelatedChannels(string artistId);
		Promise<List<CarouselImageItem>, Error> GetCarouselItems(string language);
		Promise<IImmutableList<Category>, Error> GetCategories();
		/// <summary>
		/// Overloads that take IEnumerable&lt;DataOption&gt;, here and for the channel info,
		/// exclusivities, genre, provider and pseudo queries, add caller-chosen options to the
		/// plain form.
		/// </summary>
		Promise<IImmutableList<Category>, Error> GetCategories(IEnumerable<DataOption> dataOption);
		Promise<Channel, Error> GetChannel(string id);
		Promise<PaginatedList, Error> GetChannelHistory(string channelId);
		Promise<PaginatedList, Error> GetChannelHistory(string channelId, PaginatedListOption paginatedListOption);
		Promise<Channel, Error> GetChannelInfo(string id);
		Promise<Channel, Error> GetChannelInfo(string id, IEnumerable<DataOption> dataOption);
		Promise<PaginatedList, Error> GetChannelsByChannelListId(string id);
		Promise<PaginatedList, Error> GetChannelTopArtists(string channelId);
		Promise<PaginatedList, Error> GetChannelTopArtists(string channelId, PaginatedListOption paginatedListOption);
		Promise<PaginatedList, Error> GetChannelTopTracks(string channelId);
		Promise<PaginatedList, Error> GetChannelTopTracks(string channelId, PaginatedListOption paginatedListOption);
		Promise<IImmutableList<ContactUsCategory>, Error> GetContactUsCategories();
		Promise<IImmutableList<Exclusivities>, Error> GetExclusivities();
		Promise<IImmutableList<Exclusivities>, Error> GetExclusivities(IEnumerable<DataOption> dataOption);
		/// <summary>
		/// Like GetAutoDetectedProviderList, this takes the client IP and the mobile network name
		/// as plain strings.
		/// </summary>
		Promise<List<Feature>, Error> GetFeatures(string clientIp, string mobileNetworkName);
		Promise<Genre, Error> GetGenre(string id);
		Promise<Genre, Error> GetGenre(string id, IEnumerable<DataOption> dataOption);
		Promise<SectionItemList, Error> GetItemSection(string pageID, string sectionID);
		Promise<PaginatedList, Error> GetMyHistoryDetail(string tuneEventDetailId);
		Promise<PaginatedList, Error> GetMyHistoryDetail(string tuneEventDetailId, PaginatedListOption paginatedListOption);
		Promise<PaginatedList, Error> GetNextPage(PaginatedList model);
		Promise<PageCollection, Error> GetPageStructure(string pageID);
		Promise<ProviderListCollection, Error> GetAutoDetectedProviderList(string clientIp, string mobileNetworkName);
		Promise<Content, Error> GetPrivacyPolicy();
		Promise<Provider, Error> GetProviderById(string id);
		Promise<Provider, Error> GetProviderById(string id, IEnumerable<DataOption> dataOption);
		Promise<ProviderListCollection, Error> GetProviderList();
		Promise<ProviderListCollection, Error> GetProviderList(IEnumerable<DataOption> dataOption);
		Promise<Provider, Error> GetProviderWithSession();
		Promise<Provider, Error> GetProviderWithSession(IEnumerable<DataOption> dataOption);
		Promise<PseudoGenre, Error> GetPseudo(string id);
		Promise<PseudoGenre, Error> GetPseudo(string id, IEnumerable<DataOption> dataOption);
		Promise<PaginatedList, Error> GetRecommendations();
		Promise<PaginatedList, Error> GetRecommendations(PaginatedListOption paginatedListOption);
		Promise<PaginatedList, Error> GetRelatedChannels(string channelId);
		/// <summary>
		/// In the list form, callers give several SearchItemType values and matcher types, and all
		/// three arguments are required.
		/// </summary>
		Promise<SearchResultCollection, Error> GetSearchResult(string searchText, List<SearchItemType> searchItemTypes, List<SearchDataMatcherType> dataMatcherTypes);
		/// <summary>
		/// In the single-type form, dataMatcherTypes may be omitted and then arrives as null.
		/// </summary>
		Promise<SearchResultCollection, Error> GetSearchResult(string searchText, SearchItemType searchItemType, List<SearchDataMatcherType> dataMatcherTypes = null);
		Promise<ServerInfo, Error> GetServerInfo();
		Promise<ShareText, Error> GetShareText(string channelId);
		Promise<SkipLimitConfiguration, Error> GetSkipLimitConfiguration();
		/// <summary>
		/// Takes several channel ids in one call and resolves with one flat Track list rather than
		/// one list per channel.
		/// </summary>
		Promise<List<Track>, Error> GetSongs(IEnumerable<string> channelIds);
		Promise<StoreAccount, Error> GetStoreAccount(StoreType store);
		Promise<StoreAvailableProducts, Error> GetStoreAvailableProducts();
		Promise<Content, Error> GetTermsAndConditions();
		Promise<UserPreferenceCenter, Error> GetUserPreferenceCenterUri(string backUrl);
		/// <summary>
		/// Sends a batch of LogItem values in one call.
		/// </summary>
		Promise<StingrayVoid, Error> LogNavigationEvent(IEnumerable<LogItem> logItems);
		/// <summary>
		/// Unlike the StingrayVoid writes, saving meta-channel category selections resolves with a
		/// Channel.
		/// </summary>
		Promise<Channel, Error> SaveMetaChannelOptionsSelection(string channelId, MetaChannelCategory[] categories);
	}
}
