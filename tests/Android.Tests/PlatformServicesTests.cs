using System;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Stingray.UI.Android.API.Platform;
using Stingray.UI.Core.API.Utils;
using Stingray.UI.Core.API.Utils.Time;
using Stingray.UI.Dialog;
using Stingray.UI.Email;
using Stingray.UI.Rating;
using Xunit;

namespace Android.Tests
{
    [Collection("camera")]
    public class PlatformServicesTests
    {
        [Fact]
        public void OpenUrl_StartsAViewIntent_AndAnUnusableUrlRunsOnFail()
        {
            var host = new HostContext("org.example.platform");
            Instrumentation.NewApplication(typeof(Application), host);
            bool failed = false;

            new AndroidUrlOpener().OpenUrl("https://support.example.com/help");
            new AndroidUrlOpener().OpenUrl("not a url", () => failed = true);

            var started = host.StartedActivities.Single();
            Assert.Equal(Intent.ActionView, started.Action);
            Assert.Equal("https://support.example.com/help", started.Data.ToString());
            Assert.True(failed);
        }

        [Fact]
        public void Send_StartsAMailIntentToTheAddresses_ThenRunsTheSentCallback()
        {
            var host = new HostContext("org.example.platform");
            Instrumentation.NewApplication(typeof(Application), host);
            bool sent = false;

            new AndroidEmailSender().Send(new EmailDataBuilder().SetSubject("Privacy").AddAddress("privacy@example.com").SetEmailSentCallback(() => sent = true));

            var started = host.StartedActivities.Single();
            Assert.Equal("mailto:privacy@example.com", started.Data.ToString());
            Assert.Equal("Privacy", started.GetStringExtra("android.intent.extra.SUBJECT"));
            Assert.True(sent);
        }

        [Fact]
        public void Rating_AsksOnlyOnceTheMinimumsAreReached_AndLaterWaitsForItsDelay()
        {
            var clock = new Clock { Time = new DateTime(2026, 1, 1) };
            var dialogs = new DialogPresenter();
            var rating = new AppRatingService(new FileUserPreference(Path.GetTempFileName()), clock, dialogs);
            rating.Initialize(new AppRatingSettings
            {
                MinimumNumberOfLaunches = 2, MinimumTimeDelay = TimeSpan.FromDays(1), AskLaterDelay = TimeSpan.FromDays(3),
                InitialFeedbackPositive = "Yes", InitialFeedbackNegative = "No", Later = "Later", DontAsk = "Never",
            });

            rating.AppLaunched();
            clock.Time += TimeSpan.FromDays(2);
            Assert.False(dialogs.IsPresentingDialog);
            rating.AppLaunched();
            Assert.True(dialogs.IsPresentingDialog);

            Choose(dialogs, "No");
            Choose(dialogs, "Later");
            rating.AppLaunched();
            Assert.False(dialogs.IsPresentingDialog);
            clock.Time += TimeSpan.FromDays(4);
            rating.AppLaunched();
            Choose(dialogs, "No");
            Choose(dialogs, "Never");
            clock.Time += TimeSpan.FromDays(30);
            rating.AppLaunched();

            Assert.False(dialogs.IsPresentingDialog);
            Assert.True(rating.DontAskAgain);
            Assert.Equal(2, rating.GetAppRatingInfo().NumberOfAttempts);
        }

        private static void Choose(IDialogPresenter dialogs, string text)
        {
            var dialog = (Stingray.UI.Dialog.Dialog)dialogs.CurrentDialog;
            dialog.Choose(dialog.Buttons.Single(b => b.Text == text));
        }

        private sealed class Clock : ISystemTimeProvider
        {
            public DateTime Time;
            public DateTime Now() => Time;
            public DateTime UtcNow() => Time;
        }
    }
}
