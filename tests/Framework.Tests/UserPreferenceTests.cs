using System;
using System.IO;
using Stingray.UI.Core.API.Utils;
using Xunit;

namespace Framework.Tests
{
	public class UserPreferenceTests
	{
		[Fact]
		public void AppliedValuesSurviveARestart_UnappliedOnesDoNot()
		{
			string path = Path.Combine(Path.GetTempPath(), "prefs-test-" + Guid.NewGuid().ToString("N"), "p.json");
			var date = new DateTime(2026, 3, 4, 5, 6, 7, DateTimeKind.Utc);
			var first = new FileUserPreference(path);
			var editor = first.Edit();
			editor.SetString("name", "ana");
			editor.SetBool("flag", true);
			editor.SetInt("count", 42);
			editor.SetDate("when", date);
			editor.SetString("gone", "x");
			Assert.Null(first.GetString("name", null));
			editor.ApplyChanges();

			var remover = first.Edit();
			remover.RemoveValue("gone");
			remover.ApplyChanges();
			first.Edit().SetInt("never-applied", 1);

			var restarted = new FileUserPreference(path);
			Assert.Equal("ana", restarted.GetString("name", null));
			Assert.True(restarted.GetBool("flag", false));
			Assert.Equal(42, restarted.GetInt("count", 0));
			Assert.Equal(date, restarted.GetDate("when", DateTime.MinValue).ToUniversalTime());
			Assert.Equal("default", restarted.GetString("gone", "default"));
			Assert.Equal(-1, restarted.GetInt("never-applied", -1));
			Assert.Equal(7, restarted.GetInt("name", 7));
			Directory.Delete(Path.GetDirectoryName(path), true);
		}
	}
}
