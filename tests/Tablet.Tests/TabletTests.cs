// The app on a tablet: the device's --tablet screen, one app in this process
// (RunningApp): home, a channel tile that tunes and plays, the player bar and the expanded player, channel info and
// the channel filter mixer.
using System.Linq;
using Device.Tests;
using Galaxie.Core.Service;
using Stingray.UI.Core.API.Service;
using Xunit;

namespace Tablet.Tests
{
	public class TabletTests
	{
		[Fact]
		public void TheAppStartsOnATabletAndPlaysAChannel()
		{
			using var app = new RunningApp(tablet: true);
			Assert.True(app.HomeShown && Stingray.UI.Device.DeviceUtils.IsTablet, app.ScreenText);
			app.Tap("Smooth Jazz");
			Assert.True(app.Until(() => { lock (app.Store.Sync) return app.Store.TuneSessions.Values.Any(t => t.ChannelId == "201"); }), "no tune session for 201");
			Assert.True(app.Shows("Blue Smoke") && app.Shows("[Stop]") && app.Shows("[Collapse the player]") && ServiceLocator.GetService<ILineupManager>().IsPlaying, app.ScreenText);
			// The player bar's channel menu opens the channel info: its pages' buttons beside the first page.
			app.Tap("Smooth Jazz 201=");
			app.Tap("Channel info");
			Assert.True(app.Shows("[Artists]") && app.Shows("Late sets and soft brass."), app.ScreenText);
			app.Tap("Expand the player");
			app.Tap("Collapse the player");
			app.Device.Back();
			app.Tap("Genres");
			app.Tap("Jazz");
			Assert.True(app.Shows("Vibe mixer") && app.Shows("Jazz Lounge 202"), app.ScreenText);
		}
	}
}
