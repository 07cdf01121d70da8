/*
 * Holds a daily shutdown time of day and, for each weekday, whether it applies.
 */
using System;
using System.Collections.Generic;

namespace Galaxie.Core.Service
{
    public class ShutdownTimer
    {
        public TimeSpan ShutdownTime { get; set; }
        public Dictionary<DayOfWeek, bool> ActiveDays { get; set; } = new Dictionary<DayOfWeek, bool>();
    }
}
