/*
 * Holds shutdown timers as an immutable list, with set and remove calls, an explicit Save call,
 * and a nullable next-shutdown TimeSpan.
 */
using System;
using System.Collections.Immutable;
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Service
{
	public interface IScheduleManager
	{
		IImmutableList<ShutdownTimer> ShutdownTimerList { get; }

		TimeSpan? GetNextShutdownTime();
		void RemoveShutdownTimer(ShutdownTimer timer);
		void Save();
		void SetShutdownTimer(ShutdownTimer timer);
	}
}
