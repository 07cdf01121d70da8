// Stands in for the maker's framework marker attribute (Stingray.UI.Utils.IgnoreReordering): tells member-sorting
// tools to keep the declared order. It has no effect at run time.
using System;

namespace Stingray.UI.Utils
{
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum)]
	public sealed class IgnoreReorderingAttribute : Attribute
	{
	}
}
