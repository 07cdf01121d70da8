/*
 * Carries a duration, a flag for limiting by channel and a count named NbrMaxSkip. Each is set
 * through an assembly-internal setter that raises a property-changed notification only when the
 * value actually changes.
 */
using System;

namespace Galaxie.Core.Data.Model
{
    public class SkipLimitConfiguration : DataModelExtension
    {
        TimeSpan duration;
        public TimeSpan Duration
        {
            get { return duration; }
            // TimeSpan compares by ticks, so setting an equal duration built another way, such as
            // 60 seconds in place of one minute, raises no notification.
            internal set
            {
                if (value == duration)
                {
                    return;
                }
                
                duration = value;
                NotifyPropertyChanged(nameof(Duration));
            }
        }

        bool isLimitedByChannel;
        public bool IsLimitedByChannel
        {
            get { return isLimitedByChannel; }
            internal set
            {
                if (value == isLimitedByChannel)
                {
                    return;
                }

                isLimitedByChannel = value;
                NotifyPropertyChanged(nameof(IsLimitedByChannel));
            }
        }

        int nbrMaxSkip;
        public int NbrMaxSkip
        {
            get { return nbrMaxSkip; }
            // No range is enforced, so zero or negative counts are stored and announced like any
            // other value.
            internal set
            {
                if (value == nbrMaxSkip)
                {
                    return;
                }

                nbrMaxSkip = value;
                NotifyPropertyChanged(nameof(NbrMaxSkip));
            }
        }
    }
}
