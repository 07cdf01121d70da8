/*
 * Registers every model parser as a singleton under its own class type, with no interface, so code
 * that needs a parser resolves the concrete ModelParser class directly. The parser factory,
 * IModelParserFactory, is bound separately in RegisterData.
 */
using Galaxie.Core.Data.Model;
using Galaxie.Core.Data.ModelParser;
using Stingray.UI.Core.API.Service;

namespace Galaxie.Core.Setup
{
	public static partial class FactorySetupCore
	{
		/// <summary>
		/// The parsers that turn the API client's models into the core's cached models.
		/// </summary>
		static partial void RegisterParsers(IContainer container)
		{
			// Each class is both the key and the implementation, so renaming a parser means
			// changing both type arguments here and every place that resolves it.
			container.Register<ModelParserAccount, ModelParserAccount>(Scope.Singleton);
			container.Register<ModelParserAlbum, ModelParserAlbum>(Scope.Singleton);
			container.Register<ModelParserArtist, ModelParserArtist>(Scope.Singleton);
			container.Register<ModelParserButtonDetails, ModelParserButtonDetails>(Scope.Singleton);
			container.Register<ModelParserButtonProperties, ModelParserButtonProperties>(Scope.Singleton);
			container.Register<ModelParserCarouselImageItem, ModelParserCarouselImageItem>(Scope.Singleton);
			// The list is alphabetical except for the genre parser, which sits before the channel
			// parsers.
			container.Register<ModelParserGenre, ModelParserGenre>(Scope.Singleton);
			container.Register<ModelParserChannel, ModelParserChannel>(Scope.Singleton);
			// The channel filter parsers come as three classes, for category, category collection
			// and tag, each registered on its own.
			container.Register<ModelParserChannelFilterCategory, ModelParserChannelFilterCategory>(Scope.Singleton);
			container.Register<ModelParserChannelFilterCategoryCollection, ModelParserChannelFilterCategoryCollection>(Scope.Singleton);
			container.Register<ModelParserChannelFilterTag, ModelParserChannelFilterTag>(Scope.Singleton);
			container.Register<ModelParserChannelMix, ModelParserChannelMix>(Scope.Singleton);
			container.Register<ModelParserContactUsCategory, ModelParserContactUsCategory>(Scope.Singleton);
			container.Register<ModelParserContent, ModelParserContent>(Scope.Singleton);
			container.Register<ModelParserExclusivities, ModelParserExclusivities>(Scope.Singleton);
			container.Register<ModelParserFeature, ModelParserFeature>(Scope.Singleton);
			container.Register<ModelParserFilteredChannelCollection, ModelParserFilteredChannelCollection>(Scope.Singleton);
			container.Register<ModelParserHeroBannerItem, ModelParserHeroBannerItem>(Scope.Singleton);
			container.Register<ModelParserImage, ModelParserImage>(Scope.Singleton);
			container.Register<ModelParserLinkItem, ModelParserLinkItem>(Scope.Singleton);
			container.Register<ModelParserPageCollection, ModelParserPageCollection>(Scope.Singleton);
			// List, concat and item paginated parsers are three separate registrations; none
			// forwards to another.
			container.Register<ModelParserPaginatedList, ModelParserPaginatedList>(Scope.Singleton);
			container.Register<ModelParserPaginatedListConcat, ModelParserPaginatedListConcat>(Scope.Singleton);
			container.Register<ModelParserPaginatedListItem, ModelParserPaginatedListItem>(Scope.Singleton);
			container.Register<ModelParserPreAuthorizedOffer, ModelParserPreAuthorizedOffer>(Scope.Singleton);
			container.Register<ModelParserProfileCollection, ModelParserProfileCollection>(Scope.Singleton);
			container.Register<ModelParserProgrammer, ModelParserProgrammer>(Scope.Singleton);
			container.Register<ModelParserProvider, ModelParserProvider>(Scope.Singleton);
			container.Register<ModelParserProviderListCollection, ModelParserProviderListCollection>(Scope.Singleton);
			container.Register<ModelParserProviderSplashScreen, ModelParserProviderSplashScreen>(Scope.Singleton);
			container.Register<ModelParserRecommendation, ModelParserRecommendation>(Scope.Singleton);
			container.Register<ModelParserRecommendationList, ModelParserRecommendationList>(Scope.Singleton);
			container.Register<ModelParserResource, ModelParserResource>(Scope.Singleton);
			// Section, section item and section item list each have their own parser class and
			// singleton entry.
			container.Register<ModelParserSection, ModelParserSection>(Scope.Singleton);
			container.Register<ModelParserSectionItem, ModelParserSectionItem>(Scope.Singleton);
			container.Register<ModelParserSectionItemList, ModelParserSectionItemList>(Scope.Singleton);
			container.Register<ModelParserServerInfo, ModelParserServerInfo>(Scope.Singleton);
			container.Register<ModelParserSkipLimitConfiguration, ModelParserSkipLimitConfiguration>(Scope.Singleton);
			// Track, tunable track and tune session parsers are separate classes, each its own
			// singleton.
			container.Register<ModelParserTrack, ModelParserTrack>(Scope.Singleton);
			container.Register<ModelParserTunableTrack, ModelParserTunableTrack>(Scope.Singleton);
			container.Register<ModelParserTuneSession, ModelParserTuneSession>(Scope.Singleton);
			container.Register<ModelParserUserPreferenceCenter, ModelParserUserPreferenceCenter>(Scope.Singleton);
			container.Register<ModelParserUserProfile, ModelParserUserProfile>(Scope.Singleton);
		}
	}
}
