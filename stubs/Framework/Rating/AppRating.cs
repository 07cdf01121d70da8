// Stands in for the maker's framework in-app rating contract (Stingray.UI.Rating): the settings, outcomes and counters
// the rating workflow reports to the app.
using System;

namespace Stingray.UI.Rating
{
	public enum AppRatingInitialFeedbackStatus
	{
		Positive,
		Negative,
		Dismissed,
	}

	public enum AppRatingFeedbackStatus
	{
		Accepted,
		Later,
		DontAsk,
		Dismissed,
	}

	public enum AppRatingReviewStatus
	{
		Accepted,
		Later,
		DontAsk,
		Dismissed,
	}

	/// <summary>Counters at the time a prompt was answered.</summary>
	public class AppRatingCallbackInfo
	{
		public TimeSpan ElapsedSinceFirstLaunch { get; set; }
		public int NumberOfLaunches { get; set; }
		public int NumberOfPoints { get; set; }
		public int NumberOfAttempts { get; set; }
	}

	public class AppRatingSettings
	{
		public int MinimumNumberOfLaunches { get; set; }
		public TimeSpan MinimumTimeDelay { get; set; }
		public int MinimumNumberOfPoints { get; set; }
		public TimeSpan AskLaterDelay { get; set; }
		public string InitialFeedbackPrompt { get; set; }
		public string InitialFeedbackPositive { get; set; }
		public string InitialFeedbackNegative { get; set; }
		public string DetailedFeedbackPrompt { get; set; }
		public string RequestReviewPrompt { get; set; }
		public string YesReview { get; set; }
		public string YesFeedback { get; set; }
		public string Later { get; set; }
		public string DontAsk { get; set; }
		public bool LaunchWorkflowOnAddPoints { get; set; }
		public Action RequestFeedbackAction { get; set; }
		public Action<IAppRatingService, AppRatingInitialFeedbackStatus, AppRatingCallbackInfo> InitialFeedbackPromptDisplayedCallback { get; set; }
		public Action<IAppRatingService, AppRatingFeedbackStatus, AppRatingCallbackInfo> DetailedFeedbackPromptDisplayedCallback { get; set; }
		public Action<IAppRatingService, AppRatingReviewStatus, AppRatingCallbackInfo> ReviewPromptDisplayedCallback { get; set; }
	}

	public interface IAppRatingService
	{
		bool DontAskAgain { get; }
		void Initialize(AppRatingSettings settings);
		void AppLaunched();
		void AddPoints(int points);
		AppRatingCallbackInfo GetAppRatingInfo();
		void Cancel();
		void SetDontAskAgain(bool dontAskAgain);
		void SetFirstLaunch(DateTime firstLaunch);
		void SetNumberOfLaunch(int numberOfLaunch);
		void SetPoints(int points);
	}
}
