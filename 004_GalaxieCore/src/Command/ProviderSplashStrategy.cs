/*
 * Decides when to show the selected provider's splash screen during log-on. It tracks in user
 * preferences how many app starts and how much time have passed since the splash was last shown.
 * Showing the splash resets both counters and saves them, and IncrementTimesAppStarted bumps the
 * start count and saves it.
 */
using Stingray.UI.Core.API.Utils;
using Stingray.UI.Core.API.Utils.Time;
using Stingray.UI.Utils;
using System;
namespace Galaxie.Core.Command
{
    public class ProviderSplashStrategy: BaseLogOnStrategy, IProviderSplashStrategy
    {
        private readonly ISystemTimeProvider timeProvider;
        private readonly IUserPreference userPreference;
        private DateTime lastTimeSplashShown;
        private int timesAppStartedAfterLastSplashShown;

        public ProviderSplashStrategy(ISystemTimeProvider timeProvider, IUserPreference userPreference, ICommandManager commandManager) : base(commandManager)
        {
            this.timeProvider = timeProvider ?? throw new ArgumentNullException(nameof(timeProvider));
            this.userPreference = userPreference ?? throw new ArgumentNullException(nameof(userPreference));
            timesAppStartedAfterLastSplashShown = userPreference.GetInt("AppSettings_Times_App_Started", 0);
            lastTimeSplashShown = userPreference.GetDate("AppSettings_LastTime_App_Started", DateTime.MinValue);
        }

        public bool CanShowSplash => SelectedProvider?.SplashScreen != null;

        public override void ContinueStrategy()
        {
            timesAppStartedAfterLastSplashShown = 0;
            lastTimeSplashShown = timeProvider.UtcNow();
            SaveUserPreferences();
            CommandManager.NavigateToProviderSplashPage(SelectedProvider.SplashScreen);
        }

        public void IncrementTimesAppStarted()
        {
            timesAppStartedAfterLastSplashShown++;
            SaveUserPreferences(); 
        }

        protected override bool CheckIsStrategyCompleted()
        {
            // The step is done, meaning no splash, only while both the start count and the hours
            // since last shown stay below the provider's limits. For example, with limits of 5
            // starts and 24 hours, 3 starts and 10 hours skip the splash, but a start count of 5
            // shows it. With no selected provider the lifted comparison with null is false, so the
            // step is not done. The initial DateTime.MinValue also makes the first check fail.
            return timesAppStartedAfterLastSplashShown < SelectedProvider?.SplashScreen.FrequencyTimesAppOpened &&
                    timeProvider.UtcNow().Subtract(lastTimeSplashShown).TotalHours < SelectedProvider?.SplashScreen.FrequencyHours;
        }

        private void SaveUserPreferences()
        {
            var editor = userPreference.Edit();
            editor.SetInt("AppSettings_Times_App_Started", timesAppStartedAfterLastSplashShown);
            editor.SetDate("AppSettings_LastTime_App_Started", lastTimeSplashShown);
            editor.ApplyChanges();
        }
    }
}
