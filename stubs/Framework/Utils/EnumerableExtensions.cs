// Stands in for the maker's framework collection helper (Stingray.UI.Utils.Safe): lets callers loop over a
// sequence that may be null.
using System.Collections.Generic;
using System.Linq;

namespace Stingray.UI.Utils
{
	public static class EnumerableExtensions
	{
		/// <summary>The sequence itself, or an empty one when it is null.</summary>
		public static IEnumerable<T> Safe<T>(this IEnumerable<T> source)
		{
			return source ?? Enumerable.Empty<T>();
		}
	}
}
