/*
 * Application subclass that boots the app. OnCreate builds a container that allows overriding and
 * resolves unregistered concrete types, registers the application context and runs
 * SylaTorFactorySetup. It then initializes analytics, the media notification channel and the
 * marketing cloud proxy, and hands the container to AppCreator. Afterwards it tracks car-mode
 * sessions on configuration changes, restarts the app when the language or font scale changes, and
 * clears image and managed memory on low-memory signals. Segment logging goes through a lazily
 * cached service-locator lookup shared by these handlers.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Renderscripts;
using Android.Runtime;
using Com.Stingray.Musicnativebindingandroidlib;
using Galaxie.Core.Command;
using Galaxie.Core.utilities;
using Stingray.UI.Android.API;
using Stingray.UI.ViewModel;
using Stingray.UI.Core.API.Service;
using Stingray.UI.Threading;
using System.Collections.Generic;
using Android.Content.Res;
using Com.Stingray.Musicnativebindingandroidlib;
using FFImageLoading;
using SylaTor.MediaService;
using Stingray.UI.Android.Service;
using Galaxie.Core;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Resources;
using Galaxie.Core.Setup;
using Galaxie.Core.Service;
using Java.Util;
using Com.Facebook.Appevents;
using Communication.Galaxie;
using Communication.Service;
using Communication.Segment;
using Communication.Segment.SegmentLogs;
using Java.Lang;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using CancellationToken = System.Threading.CancellationToken;
using Math = System.Math;
using Exception = System.Exception;
using Uri = Android.Net.Uri;
using AndroidX.Core.Content;
using Stingray.UI.Logging;
using AppCenterLogLevel = Microsoft.AppCenter.LogLevel;
using SylaTor.utilities;
using System.Threading;
using Color = Android.Graphics.Color;
using ActivityFlags = Android.Content.ActivityFlags;
using Intent = Android.Content.Intent;
using PendingIntent = Android.App.PendingIntent;

namespace SylaTor
{
	/// <summary>
	/// LargeHeap asks Android for a larger heap for this process.
	/// </summary>
	[Application(Icon = "@mipmap/ic_launcher", RoundIcon = "@mipmap/ic_launcher_r", Logo = "@drawable/wellelor_logo", LargeHeap = true)]
	public class WellelorApplication : StingrayApplication, Java.Lang.Thread.IUncaughtExceptionHandler
	{
		/// <summary>
		/// While this is false, OnCreate skips the hooks that would route both .NET and Java
		/// uncaught exceptions to this instance.
		/// </summary>
		private readonly bool CATCH_UNCAUGHT_EXCEPTIONS = false;

		/// <summary>
		/// Font scale captured in OnCreate; each new configuration is compared against it to decide
		/// whether to restart.
		/// </summary>
		private double currentFontScale;
		/// <summary>
		/// Tracks whether a car UI session is open, so start and end events are logged once per
		/// transition.
		/// </summary>
		private bool isInAndroidAutoMode = false;
		private RenderScript renderScript;
		private ISegmentLogger segmentLogger;

		public WellelorApplication(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public SimpleContainer Container { get; private set; }

		public override Model CreateViewModel(string key, Type viewModelType)
		{
			// Always throws; view models are not created through this application class.
			throw new InvalidOperationException("CreateViewModel on WellelorApplication should never be called. Investigate and Fix.");
		}

		/// <summary>
		/// Creates the RenderScript context on the first call and caches it; if creation throws,
		/// null is returned and the next call tries again.
		/// </summary>
		public RenderScript GetRenderScript()
		{
			IUIThreadQueue uiThread = ServiceLocator.GetService<IUIThreadQueue>();

			if (renderScript != null)
				return renderScript;

			try
			{
				renderScript = RenderScript.Create(this);
			}
			catch (Exception e)
			{
				// NOP
			}

			return renderScript;
		}

		public override void OnConfigurationChanged(global::Android.Content.Res.Configuration newConfig)
		{
			// A session starts only on the transition into car mode and ends only when the masked
			// UI type is normal, so other types such as television leave the state unchanged.
			if (!isInAndroidAutoMode && newConfig.UiMode.HasFlag(UiMode.TypeCar))
			{
				isInAndroidAutoMode = true;
				LogCarSessionStarted();
			}
			else if (isInAndroidAutoMode && (newConfig.UiMode & UiMode.TypeMask) == UiMode.TypeNormal)
			{
				isInAndroidAutoMode = false;
				SegmentUtils.TrackIfAnalyticsDataIsValid(SegmentLogger, new LogCarSessionEnded());
			}

			// Base handling runs before the restart check. For example, culture "en" with new
			// language "fr", or a font scale going from 1.0 to 1.15 (difference 0.15 > 0.001),
			// triggers RestartApp; currentFontScale is set only in OnCreate, so the comparison is
			// always against the startup value.
			base.OnConfigurationChanged(newConfig);
			if (!Strings.Culture.Name.Equals(newConfig.Locale.Language, StringComparison.OrdinalIgnoreCase) || Math.Abs(currentFontScale - newConfig.FontScale) > 0.001f)
			{
				ServiceLocator.GetService<ICommandManager>().RestartApp();
			}
		}

		public override void OnCreate()
		{
			base.OnCreate();
			AppEventsLogger.ActivateApp(this);

			SimpleContainerOptions containerOptions = new SimpleContainerOptions
			{
				AllowOverriding = true,
				ResolveUnregisteredConcreteTypes = true
			};

			Container = new SimpleContainer(containerOptions);

			ProductionBuild productionBuild = new ProductionBuild
			{
				IsProductionBuild = true
			};
			// Registered before setup because component factories and services resolve
			// AndroidApplicationContext from the container.
			Container.Register(() => new AndroidApplicationContext(this), Scope.Singleton);


			// Arguments are evaluated first, so CreateAppParamsProvider reads Strings.LanguageCode
			// before Setup's InitCulture assigns Strings.Culture.
			SylaTorFactorySetup.Setup(Container, productionBuild, CreateAppParamsProvider());
			// Runs after setup, so the service-locator lookup behind SegmentLogger happens once
			// the registrations exist.
			SegmentLogger.Initialize();

			if (CATCH_UNCAUGHT_EXCEPTIONS)
			{
				AndroidEnvironment.UnhandledExceptionRaiser += UnhandledExceptionHandler;
				Java.Lang.Thread.DefaultUncaughtExceptionHandler = this;
			}

			currentFontScale = Resources.Configuration.FontScale;


			NotificationManager notificationManager = (NotificationManager)ApplicationContext.GetSystemService(NotificationService);
			// Notification channels exist from API level 26; older versions skip channel creation.
			if ((int)Build.VERSION.SdkInt >= 26)
			{
				MediaNotificationManager.CreateNotificationChannel(notificationManager, false);
			}

			// Declared async void, so OnCreate continues without waiting, and the status is only
			// logged when initialization completes.
			InitMarketingCloud();


			// Covers the case where the app starts directly in car mode and no configuration
			// change reports the transition.
			if(Resources!.Configuration!.UiMode.HasFlag(UiMode.TypeCar))
			{
				isInAndroidAutoMode = true;
				LogCarSessionStarted();
			}

			AppCreator.Init(Container);
		}

		/// <summary>
		/// Fire-and-forget: the start event is tracked only after the session initializer reports
		/// Success; any other result logs nothing, and isInAndroidAutoMode stays true either way.
		/// </summary>
		private async void LogCarSessionStarted()
		{
			var result = await ServiceLocator.GetService<IWellelorSessionInitializer>().InitWellelorSession();

			if (result.Result == InitSessionResult.ResultType.Success)
			{
				SegmentUtils.TrackIfAnalyticsDataIsValid(SegmentLogger, new LogCarSessionStarted());
			}
		}

		public override void OnTrimMemory(TrimMemory level)
		{
			// Android trim levels are RunningCritical 15, UiHidden 20, Background 40, Moderate 60
			// and Complete 80. The cache is cleared at 15 and at 80 or more; level 40, for
			// example, clears nothing and only reaches base.
			if (level >= TrimMemory.Complete)
			{
				ClearCacheMemory();
			}
			else if (level >= TrimMemory.RunningCritical && level < TrimMemory.UiHidden) // this is in-between RunningCritical and UiHidden
			{
				ClearCacheMemory();
			}

			base.OnTrimMemory(level);
		}

		public void UncaughtException(Java.Lang.Thread thread, Java.Lang.Throwable ex)
		{
		}

		protected override void OnEnterBackground()
		{
			Logs.Debug("WellelorApplication.OnEnterBackground");
		}

		protected override void OnEnterForeground()
		{
			Logs.Debug("WellelorApplication.OnEnterForeground");
		}

		private string DeviceLocaleCountry
		{
			get
			{
				Java.Util.Locale currentLocale = Resources.Configuration.Locale;
				return currentLocale.Country;
			}
		}

		private string DeviceLocaleLanguage
		{
			get
			{
				Java.Util.Locale currentLocale = Resources.Configuration.Locale;
				return currentLocale.Language;
			}
		}

		/// <summary>
		/// Looked up on first use and cached; a null result is looked up again on the next access.
		/// </summary>
		private ISegmentLogger SegmentLogger => segmentLogger ?? (segmentLogger = ServiceLocator.GetService<ISegmentLogger>());

		private static bool CheckIntentCodeUniqueness()
		{
			List<int> intentValues =
				System.Enum.GetValues(typeof(IntentRequestCode))
					.Cast<int>()
					.ToList();

			// Example: values {1, 2, 2} give 2 distinct against 3 in total, so the result is
			// false.
			bool valuesAreUnique = intentValues.Distinct().Count() == intentValues.Count;
			return valuesAreUnique;
		}

		/// <summary>
		/// Drops the image loader's in-memory cache, then forces a blocking collection of every
		/// generation.
		/// </summary>
		private void ClearCacheMemory()
		{
			ImageService.Instance.InvalidateMemoryCache();
			GC.Collect(GC.MaxGeneration, GCCollectionMode.Forced);
		}

		private IAppParamsProvider CreateAppParamsProvider()
		{
			bool isTablet = IsTablet();

			// Example: manufacturer M and model X1 give DeviceModelLong "M-X1"; a tablet gets
			// OsType "Android_Tablet" and the AndroidTablet platform.
			AppParamsProvider appParamsProvider = new AppParamsProvider()
			{
				IsTablet = isTablet,
				ApplicationVersion = PackageManager.GetPackageInfo(PackageName, 0).VersionName,
				DeviceLocaleLanguage = DeviceLocaleLanguage,
				DeviceLocaleCountry = DeviceLocaleCountry,
				DeviceManufacturer = Build.Manufacturer,
				DeviceModel = Build.Model,
				DeviceModelLong = $"{Build.Manufacturer}-{Build.Model}",
				LanguageCode = Strings.LanguageCode,
				OsVersion = Build.VERSION.Release,
				OsType = isTablet ? "Android_Tablet" : "Android",
				OsName = "Android",
				Platform = isTablet ? PlatformType.AndroidTablet : PlatformType.Android,
				AppBrand = AppBrand.Stingray,
				ClientApp = "MUSIC_MOBILE",
				Product = "MUSIC",
			};

			// Side effects: the brand is published globally, and an exact model-string match sets
			// a dimension patch flag.
			AppInformation.SetBrand(appParamsProvider.AppBrand);
			DimensionsPatches.InitIsNexus9(appParamsProvider.DeviceModel == "Nexus 9");

			return appParamsProvider;
		}

		private async void InitMarketingCloud()
		{
			var mcInitConfig = new MarketingCloudInitConfig
			{
				Context = this,
				MainActivityClass = Java.Lang.Class.FromType(typeof(MainActivity)),
				ApplicationId = "YOUR_MARKETING_CLOUD_APPLICATION_ID",
				AccessToken = "YOUR_MARKETING_CLOUD_ACCESS_TOKEN",
				SenderId = "YOUR_PUSH_SENDER_ID",
				Mid = "YOUR_MARKETING_CLOUD_MID",
				MarketingCloudServerUrl = "https://YOUR_TENANT.device.marketingcloudapis.com/",
				AnalyticsEnabled = true,
				GeofencingEnabled = false,
				InboxEnabled = false,
				PiAnalyticsEnabled = false,
				ProximityEnabled = false,
				NotificationIcon = Resource.Drawable.ic_notification,
				OpenDirectKey = AndroidConstants.MARKETINGCLOUD_OPENDIRECT_KEY,
				NotificationChannelId = AndroidNotifications.Channels.MUSIC,
				InAppMessagingListener = new InAppMessagingListener() { SegmentLogger = segmentLogger },
			};

			MarketingCloudProxy.InitializationStatus initilizationStatus = await MarketingCloudProxy.Initialize(mcInitConfig);

			// Each status maps to one log line: success at debug, unusable at error and the others
			// at warning; an unlisted status throws.
			switch (initilizationStatus)
			{
				case MarketingCloudProxy.InitializationStatus.Degraded:
					Logs.Warning("Marketingcloud sdk was initialized but with degraded functionality");
					break;
				case MarketingCloudProxy.InitializationStatus.ErrorRecoverable:
					Logs.Warning("Google play services encountered a recoverable error");
					break;
				case MarketingCloudProxy.InitializationStatus.ErrorRecoverableUserUnresolvable:
					Logs.Warning("The user had previously provided the location permission, but it has now been revoked");
					break;
				case MarketingCloudProxy.InitializationStatus.ErrorUnrecoverable:
					Logs.Warning("Google Play Services attempted to update your SSL providers but failed.");
					break;
				case MarketingCloudProxy.InitializationStatus.Success:
					Logs.Debug("Marketingcloud sdk was initialized with success!");
					break;
				case MarketingCloudProxy.InitializationStatus.Unusable:
					Logs.Error("Something went wrong with the marketingcloud initialization which makes the SDK unusable");
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		private bool IsTablet()
		{
			// Reads the is_this_device_a_tablet boolean resource for the current configuration.
			bool isTablet = Resources.GetBoolean(Resource.Boolean.is_this_device_a_tablet);
			return isTablet;
		}

		private void UnhandledExceptionHandler(object sender, RaiseThrowableEventArgs e)
		{

		}

		private AndroidApplicationContext CreateApplicationContext()
		{
			return new AndroidApplicationContext(this);
		}

		/// <summary>
		/// Ties button presses to the message on screen: the instance id saved when a message shows
		/// is cleared on dismissal or on a new show request, and URL handling is tracked only while
		/// an id is saved.
		/// </summary>
		class InAppMessagingListener : Java.Lang.Object, IInAppMessagingListener
		{
			private string savedActivityInstanceId = "";
			public ISegmentLogger SegmentLogger { private get; set; }

			public void OnHandleUrl(string url)
			{
				if(!string.IsNullOrEmpty(savedActivityInstanceId))
					SegmentLogger.Track(new LogInAppMessageButtonPressed(url, savedActivityInstanceId));

			}

			public void OnMessageDismissed(InAppMessageInfo info)
			{
				savedActivityInstanceId = "";
			}

			public void OnMessageShowed(InAppMessageInfo info)
			{
				savedActivityInstanceId = info.ActivityInstanceId;
				// ReSharper disable once AssignNullToNotNullAttribute
				var buttonNames = info.Buttons == null ? new List<string>() : info.Buttons.Select(button => button.Action).ToList();

				SegmentLogger.Track(new LogInAppMessageDisplayed(info.Id, info.ActivityInstanceId, info.Type, info.Title, info.Message, info.MediaUrl, buttonNames));
			}

			public void OnShowMessageRequested(InAppMessageInfo info, bool isInAppMessagingEnabled)
			{
				savedActivityInstanceId = "";
			}
		}

	}
}
