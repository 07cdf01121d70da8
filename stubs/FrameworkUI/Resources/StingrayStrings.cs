// Stands in for the string table of the maker's UI library (Stingray.UI.StingrayStrings): the common button texts.
namespace Stingray.UI
{
	public static class StingrayStrings
	{
		public static string OK { get { return "OK"; } }

		public static string Yes { get { return "Yes"; } }

		public static string No { get { return "No"; } }

		public static string Cancel { get { return "Cancel"; } }
	}
}
