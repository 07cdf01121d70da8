// Stands in for the maker's string helpers (Stingray.UI.Utils.StringUtils): the two the app calls.
using System;
using System.Text.RegularExpressions;

namespace Stingray.UI.Utils
{
	public static class StringUtils
	{
		private static readonly Regex EmailPattern = new Regex(@"^[^@\s]+@[^@\s]+\.[^@\s]+$", RegexOptions.Compiled);

		/// <summary>Time left as h:mm:ss, or m:ss under an hour.</summary>
		public static string FormatSecondsToTimeFormat(TimeSpan time)
		{
			return time.TotalHours >= 1
				? string.Format("{0}:{1:00}:{2:00}", (int)time.TotalHours, time.Minutes, time.Seconds)
				: string.Format("{0}:{1:00}", time.Minutes, time.Seconds);
		}

		public static bool IsValidEmail(string email)
		{
			return !string.IsNullOrWhiteSpace(email) && EmailPattern.IsMatch(email.Trim());
		}
	}
}
