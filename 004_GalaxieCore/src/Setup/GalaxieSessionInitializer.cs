using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Communication.AppServer;
using Communication.Galaxie;
using Galaxie.Core.Account;
using Galaxie.Core.Command;
using Galaxie.Core.Data.ModelParser;
using Galaxie.Core.Features;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Service;
using MobileAPI.Api;
using Stingray.UI.Core.API.Service;
using Stingray.UI.Logging;
using Stingray.UI.Utils;
using Error = Communication.Galaxie.Model.Error;
using Feature = Galaxie.Core.Data.Model.Feature;

namespace Galaxie.Core.Setup
{
	/// <summary>
	/// Starts the user session: a stored session is refreshed, otherwise a guest session is opened.
	/// Then the feature flags are loaded into the feature service: those the session carries, with
	/// those the server grants this client and network; the session's flags are applied again on
	/// every new session (log-on, refresh). A running or successful init is shared by every caller
	/// until Reset or log-off (the splash after a log-off then opens a new session); a failed one is
	/// dropped so the next call starts again. A successful init also asks the server which TV provider
	/// the device's network belongs to and hands it to the log-on navigation, which offers it (nothing when
	/// the detection fails or finds none). An init also loads the app's configuration (ad tags) from the
	/// mobile API, beside the session, until one load succeeds; till then the ads wait or stay off.
	/// </summary>
	internal class GalaxieSessionInitializer : IGalaxieSessionInitializer, IWellelorSessionInitializer
	{
		public const string REFRESH_FROM = "InitSession";

		private readonly IAccountManager accountManager;
		private readonly AppConfig appConfig;
		private readonly IAppServerFactory appServerFactory;
		private readonly IAppSettings appSettings;
		private readonly IAutoDetectedProviderLoader autoDetectedProviderLoader;
		private readonly IFeatureService featureService;
		private readonly IGetSession getSession;
		private readonly IModelParserFactory modelParserFactory;
		private readonly IRemoteQuery remoteQuery;
		private readonly object sync = new object();
		private Task<InitSessionResult> currentInit;
		private List<Feature> grantedFeatures = new List<Feature>();

		public GalaxieSessionInitializer(IAccountManager accountManager, IGetSession getSession, IRemoteQuery remoteQuery,
			IFeatureService featureService, IAppSettings appSettings, IModelParserFactory modelParserFactory,
			IAutoDetectedProviderLoader autoDetectedProviderLoader, AppConfig appConfig, IAppServerFactory appServerFactory)
		{
			this.appConfig = appConfig ?? throw new ArgumentNullException(nameof(appConfig));
			this.appServerFactory = appServerFactory ?? throw new ArgumentNullException(nameof(appServerFactory));
			this.autoDetectedProviderLoader = autoDetectedProviderLoader ?? throw new ArgumentNullException(nameof(autoDetectedProviderLoader));
			this.accountManager = accountManager ?? throw new ArgumentNullException(nameof(accountManager));
			this.getSession = getSession ?? throw new ArgumentNullException(nameof(getSession));
			this.remoteQuery = remoteQuery ?? throw new ArgumentNullException(nameof(remoteQuery));
			this.featureService = featureService ?? throw new ArgumentNullException(nameof(featureService));
			this.appSettings = appSettings ?? throw new ArgumentNullException(nameof(appSettings));
			this.modelParserFactory = modelParserFactory ?? throw new ArgumentNullException(nameof(modelParserFactory));
			getSession.OnSessionRefreshed += OnSessionRefreshed;
			getSession.OnSessionLogOff += Reset;
		}

		public Task<InitSessionResult> InitGalaxieSession()
		{
			lock (sync)
			{
				if (currentInit == null)
				{
					var init = RunInit();
					// An init that already failed (it ended before returning) is not kept.
					currentInit = init.IsCompleted && init.Result.Result != InitSessionResult.ResultType.Success ? null : init;
					return init;
				}
				return currentInit;
			}
		}

		public Task<InitSessionResult> InitWellelorSession()
		{
			return InitGalaxieSession();
		}

		public void Reset()
		{
			lock (sync)
			{
				currentInit = null;
			}
		}

		private async Task<InitSessionResult> RunInit()
		{
			if (!appConfig.ConfigLoaded)
				LoadAppConfig();
			var result = await OpenSession();
			if (result.Result == InitSessionResult.ResultType.Success)
				result = await LoadFeatures();
			var detected = result.Result == InitSessionResult.ResultType.Success
				? await autoDetectedProviderLoader.Load().ContinueWith(load => load.IsCompletedSuccessfully ? load.Result : null) : null;
			// The log-on navigation (built with the pages) is taken only when there is a provider to offer.
			if (detected != null)
				ServiceLocator.GetService<ILogOnNavigation>().AutoDetectedProvider = detected;

			if (result.Result != InitSessionResult.ResultType.Success)
				Reset();
			return result;
		}

		private async void LoadAppConfig()
		{
			try
			{
				appConfig.SetApplicationConfig(await appServerFactory.GetApi<IApplicationConfigApi, ApplicationConfigApi>().ApiApplicationConfigGetAsync());
			}
			catch (Exception e)
			{
				Logs.Warning("The application configuration was not loaded: " + e.Message, "galaxie_core");
			}
		}

		/// <summary>
		/// A stored session that the server no longer knows falls back to a guest log-on.
		/// </summary>
		private async Task<InitSessionResult> OpenSession()
		{
			if (getSession.IsSessionValid)
			{
				var refresh = await Await(accountManager.RefreshSession(REFRESH_FROM));
				if (refresh.Result != InitSessionResult.ResultType.NoValidSession)
					return refresh;
			}
			return await Await(accountManager.GuestModeLogOn());
		}

		private async Task<InitSessionResult> LoadFeatures()
		{
			var completion = new TaskCompletionSource<InitSessionResult>();
			var promise = remoteQuery.GetFeatures(appSettings.IPAddress, appSettings.SimCarrierName);
			promise.OnThen += (List<Feature> features) =>
			{
				grantedFeatures = features ?? new List<Feature>();
				UpdateFeatures(accountManager.GetSessionFeatures());
				completion.TrySetResult(new InitSessionResult(InitSessionResult.ResultType.Success));
			};
			promise.OnOtherwise += error => completion.TrySetResult(ToResult(error));
			promise.OnAlways += () => completion.TrySetResult(new InitSessionResult(InitSessionResult.ResultType.Canceled));
			return await completion.Task;
		}

		private void OnSessionRefreshed(Communication.Galaxie.Model.Session session)
		{
			var parser = modelParserFactory.GetParser<ModelParserFeature>();
			var sessionFeatures = session?.Features?.Features?.Select(feature => parser.Parse(feature)).ToList();
			UpdateFeatures(sessionFeatures);
		}

		private void UpdateFeatures(List<Feature> sessionFeatures)
		{
			var features = new List<Feature>(grantedFeatures);
			if (sessionFeatures != null)
				features.AddRange(sessionFeatures);
			featureService.UpdateFeatures(features);
		}

		private static Task<InitSessionResult> Await(Promise<StingrayVoid, Error> promise)
		{
			var completion = new TaskCompletionSource<InitSessionResult>();
			promise.OnThen += _ => completion.TrySetResult(new InitSessionResult(InitSessionResult.ResultType.Success));
			promise.OnOtherwise += error => completion.TrySetResult(ToResult(error));
			// A promise that ends with neither result was canceled.
			promise.OnAlways += () => completion.TrySetResult(new InitSessionResult(InitSessionResult.ResultType.Canceled));
			return completion.Task;
		}

		private static InitSessionResult ToResult(Error error)
		{
			switch (error?.ErrorType)
			{
				case ErrorType.Canceled:
				case ErrorType.WasCanceled:
					return new InitSessionResult(InitSessionResult.ResultType.Canceled, error);
				case ErrorType.TooManyOpenSessions:
					return new InitSessionResult(InitSessionResult.ResultType.TooManySession, error);
				case ErrorType.NoValidSession:
				case ErrorType.InvalidSessionToken:
					return new InitSessionResult(InitSessionResult.ResultType.NoValidSession, error);
				default:
					return new InitSessionResult(InitSessionResult.ResultType.Error, error);
			}
		}
	}
}
