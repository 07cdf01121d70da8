// Stands in for the maker's framework clock (Stingray.UI.Core.API.Utils.Time.ISystemTimeProvider) and its system-clock
// implementation.
using System;

namespace Stingray.UI.Core.API.Utils.Time
{
	public interface ISystemTimeProvider
	{
		DateTime Now();
		DateTime UtcNow();
	}

	public class SystemTimeProvider : ISystemTimeProvider
	{
		public DateTime Now() => DateTime.Now;
		public DateTime UtcNow() => DateTime.UtcNow;
	}
}
