// Stands in for the maker's framework enum comparer (Stingray.UI.Utils.EnumComparator): tells enum values equal by
// their value, for dictionaries and Contains.
using System;
using System.Collections.Generic;

namespace Stingray.UI.Utils
{
	public class EnumComparator<T> : IEqualityComparer<T> where T : struct, Enum
	{
		public bool Equals(T x, T y) => EqualityComparer<T>.Default.Equals(x, y);

		public int GetHashCode(T obj) => EqualityComparer<T>.Default.GetHashCode(obj);
	}
}
