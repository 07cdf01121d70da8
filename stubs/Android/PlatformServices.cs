// Stands in for the Android side of the maker's framework platform services (Stingray.UI.Android.API): opening a
// URL or the store page, sending an email and sharing start the Android activity intent for it through the
// application context (the host records it, as Android would start it); no audio route changes happen on the host;
// the in-app rating service keeps its counters in the user preferences and asks only when its settings' rules say so.
using System;
using Android.Content;
using Stingray.UI.Core.API.Utils;
using Stingray.UI.Core.API.Utils.Time;
using Stingray.UI.Dialog;

namespace Stingray.UI.Android.API.Platform
{
	public class AndroidUrlOpener : Stingray.UI.Network.IUrlOpener
	{
		public void OpenUrl(string url, Action onFail = null)
		{
			if (!Uri.TryCreate(url ?? "", UriKind.Absolute, out _))
			{
				onFail?.Invoke();
				return;
			}
			Start(new Intent(Intent.ActionView, global::Android.Net.Uri.Parse(url)));
		}

		public void OpenStore(string appIdentifier)
		{
			Start(new Intent(Intent.ActionView, global::Android.Net.Uri.Parse("market://details?id=" + appIdentifier)));
		}

		/// <summary>Only "intent:" URLs are intents; the host starts the activity they name.</summary>
		public bool ParseIntent(string url)
		{
			if (url == null || !url.StartsWith("intent:", StringComparison.Ordinal))
				return false;
			Start(new Intent(Intent.ActionView, global::Android.Net.Uri.Parse(url)));
			return true;
		}

		internal static void Start(Intent intent)
		{
			intent.AddFlags(global::Android.Content.ActivityFlags.NewTask);
			Stingray.UI.Logging.Logs.Info("START " + intent, "ActivityManager");
			global::Android.App.Application.Context.StartActivity(intent);
		}
	}

	public class AndroidShareManager : Stingray.UI.Sharing.IShareManager
	{
		public const string ActionSend = "android.intent.action.SEND";
		public const string ExtraText = "android.intent.extra.TEXT";

		/// <summary>Raised when the chooser reports the app picked; the host's chooser never picks one.</summary>
		public event Action<string> OnShareDone;

		public void ShareUrl(string url)
		{
			AndroidUrlOpener.Start(new Intent(ActionSend).PutExtra(ExtraText, url));
		}
	}

	public class AndroidEmailSender : Stingray.UI.Email.IEmailSender
	{
		public const string ActionSendTo = "android.intent.action.SENDTO";

		public void Send(Stingray.UI.Email.EmailDataBuilder email)
		{
			var intent = new Intent(ActionSendTo, global::Android.Net.Uri.Parse("mailto:" + string.Join(",", email.Addresses)))
				.PutExtra("android.intent.extra.SUBJECT", email.Subject ?? "")
				.PutExtra("android.intent.extra.TEXT", email.Body ?? "");
			AndroidUrlOpener.Start(intent);
			email.EmailSentCallback?.Invoke();
		}
	}
}

namespace Stingray.Audio.Android.Route
{
	/// <summary>The host has one fixed output: no headphones come or go, so no route change is ever raised.</summary>
	public class RouteChangeDetector : Stingray.Audio.Route.IRouteChangeDetector
	{
		public bool Enabled { get; set; }

		public event Action<Stingray.Audio.Route.RouteChangeType> MediaRouteChanged;
	}
}

namespace Stingray.UI.Rating
{
	/// <summary>
	/// Counts launches and points from the first launch on. The workflow (initial prompt, then review or detailed
	/// feedback prompt) starts at a launch, or when points are added if the settings ask so, once every minimum of the
	/// settings is reached, the user has not said "don't ask" and any "later" delay has passed.
	/// </summary>
	public class AppRatingService : IAppRatingService
	{
		private const string Prefix = "AppRating_";
		private readonly IUserPreference preferences;
		private readonly ISystemTimeProvider time;
		private readonly IDialogPresenter dialogPresenter;
		private AppRatingSettings settings = new AppRatingSettings();

		public AppRatingService(IUserPreference preferences, ISystemTimeProvider time, IDialogPresenter dialogPresenter)
		{
			this.preferences = preferences;
			this.time = time;
			this.dialogPresenter = dialogPresenter;
		}

		public bool DontAskAgain => preferences.GetBool(Prefix + "DontAsk", false);

		public void Initialize(AppRatingSettings settings) => this.settings = settings;

		public void AppLaunched()
		{
			if (preferences.GetDate(Prefix + "FirstLaunch", DateTime.MinValue) == DateTime.MinValue)
				SetFirstLaunch(time.UtcNow());
			SetNumberOfLaunch(preferences.GetInt(Prefix + "Launches") + 1);
			TryStartWorkflow();
		}

		public void AddPoints(int points)
		{
			SetPoints(preferences.GetInt(Prefix + "Points") + points);
			if (settings.LaunchWorkflowOnAddPoints)
				TryStartWorkflow();
		}

		public AppRatingCallbackInfo GetAppRatingInfo()
		{
			var first = preferences.GetDate(Prefix + "FirstLaunch", DateTime.MinValue);
			return new AppRatingCallbackInfo
			{
				ElapsedSinceFirstLaunch = first == DateTime.MinValue ? TimeSpan.Zero : time.UtcNow() - first,
				NumberOfLaunches = preferences.GetInt(Prefix + "Launches"),
				NumberOfPoints = preferences.GetInt(Prefix + "Points"),
				NumberOfAttempts = preferences.GetInt(Prefix + "Attempts"),
			};
		}

		public void Cancel()
		{
			if (dialogPresenter.IsPresentingDialog && dialogPresenter.CurrentDialog == shown)
				dialogPresenter.DismissCurrentDialog();
		}

		public void SetDontAskAgain(bool dontAskAgain) => Save(e => e.SetBool(Prefix + "DontAsk", dontAskAgain));

		public void SetFirstLaunch(DateTime firstLaunch) => Save(e => e.SetDate(Prefix + "FirstLaunch", firstLaunch));

		public void SetNumberOfLaunch(int numberOfLaunch) => Save(e => e.SetInt(Prefix + "Launches", numberOfLaunch));

		public void SetPoints(int points) => Save(e => e.SetInt(Prefix + "Points", points));

		private IDialog shown;

		private void TryStartWorkflow()
		{
			var info = GetAppRatingInfo();
			if (DontAskAgain || info.NumberOfLaunches < settings.MinimumNumberOfLaunches || info.ElapsedSinceFirstLaunch < settings.MinimumTimeDelay
				|| info.NumberOfPoints < settings.MinimumNumberOfPoints || time.UtcNow() < preferences.GetDate(Prefix + "AskAfter", DateTime.MinValue)
				|| dialogPresenter.IsPresentingDialog)
				return;
			Save(e => e.SetInt(Prefix + "Attempts", info.NumberOfAttempts + 1));
			info.NumberOfAttempts++;
			Show(settings.InitialFeedbackPrompt,
				new DialogButton(settings.InitialFeedbackPositive, DialogButtonStyle.Default, () =>
				{
					settings.InitialFeedbackPromptDisplayedCallback?.Invoke(this, AppRatingInitialFeedbackStatus.Positive, info);
					Show(settings.RequestReviewPrompt,
						new DialogButton(settings.YesReview, DialogButtonStyle.Default, () => Answer(true, () => settings.ReviewPromptDisplayedCallback?.Invoke(this, AppRatingReviewStatus.Accepted, info))),
						new DialogButton(settings.Later, DialogButtonStyle.Default, () => Later(() => settings.ReviewPromptDisplayedCallback?.Invoke(this, AppRatingReviewStatus.Later, info))),
						new DialogButton(settings.DontAsk, DialogButtonStyle.Default, () => Answer(true, () => settings.ReviewPromptDisplayedCallback?.Invoke(this, AppRatingReviewStatus.DontAsk, info))));
				}),
				new DialogButton(settings.InitialFeedbackNegative, DialogButtonStyle.Default, () =>
				{
					settings.InitialFeedbackPromptDisplayedCallback?.Invoke(this, AppRatingInitialFeedbackStatus.Negative, info);
					Show(settings.DetailedFeedbackPrompt,
						new DialogButton(settings.YesFeedback, DialogButtonStyle.Default, () => Answer(true, () =>
						{
							settings.DetailedFeedbackPromptDisplayedCallback?.Invoke(this, AppRatingFeedbackStatus.Accepted, info);
							settings.RequestFeedbackAction?.Invoke();
						})),
						new DialogButton(settings.Later, DialogButtonStyle.Default, () => Later(() => settings.DetailedFeedbackPromptDisplayedCallback?.Invoke(this, AppRatingFeedbackStatus.Later, info))),
						new DialogButton(settings.DontAsk, DialogButtonStyle.Default, () => Answer(true, () => settings.DetailedFeedbackPromptDisplayedCallback?.Invoke(this, AppRatingFeedbackStatus.DontAsk, info))));
				}));
		}

		private void Show(string prompt, params DialogButton[] buttons)
		{
			shown = new SystemDialogBuilder().SetMessage(prompt).AddButtons(buttons).Build();
			dialogPresenter.Show(shown);
		}

		private void Answer(bool dontAskAgain, Action callback)
		{
			SetDontAskAgain(dontAskAgain);
			callback();
		}

		private void Later(Action callback)
		{
			Save(e => e.SetDate(Prefix + "AskAfter", time.UtcNow() + settings.AskLaterDelay));
			callback();
		}

		private void Save(Action<IUserPreferenceEditor> change)
		{
			var editor = preferences.Edit();
			change(editor);
			editor.ApplyChanges();
		}
	}
}
