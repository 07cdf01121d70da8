/*
 * Registers the shared account model, feature flags, storage, the likeable-status store, the
 * parser factory, overrides and app configuration, all as singletons.
 */
using Galaxie.Core.Data.Model;
using Galaxie.Core.Data.ModelParser;
using Galaxie.Core.Data.Override;
using Galaxie.Core.Features;
using Galaxie.Core.Service;
using Stingray.UI.Core.API.Service;

namespace Galaxie.Core.Setup
{
	public static partial class FactorySetupCore
	{
		/// <summary>
		/// The shared account, the model cache, the feature flags and the app configuration.
		/// </summary>
		static partial void RegisterData(IContainer container)
		{
			// Qualified as Data.Model.Account because, inside Galaxie.Core.Setup, the bare name
			// Account would bind to the Galaxie.Core.Account namespace before the using directives
			// are consulted.
			container.Register<Data.Model.Account, Data.Model.Account>(Scope.Singleton);
			// IAccount forwards to that class registration, so both names lead to one account
			// object.
			container.Register<IAccount>(() => container.GetService<Data.Model.Account>(), Scope.Singleton);
			container.Register<IFeatureService, FeatureService>(Scope.Singleton);
			container.Register<IFeatureSet, FeatureSet>(Scope.Singleton);
			container.Register<IDataStorage, DataStorage>(Scope.Singleton);
			container.Register<ILikeableStatusStore, LikeableStatusStore>(Scope.Singleton);
			container.Register<IModelParserFactory, ModelParserFactory>(Scope.Singleton);
			container.Register<OverrideManager, OverrideManager>(Scope.Singleton);
			container.Register<AppConfig, AppConfig>(Scope.Singleton);
		}
	}
}
