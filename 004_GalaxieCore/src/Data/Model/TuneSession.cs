/*
 * Two skip values that the tuning session refreshes in place. Each setter raises PropertyChanged
 * only on a real change, and the base holds these events while EditMode is on.
 */
using System;

namespace Galaxie.Core.Data.Model
{
    /// <summary>
    /// Skips left in the tuning session and when the next one becomes available.
    /// </summary>
    public class TuneSession : DataModelExtension
    {
        private int nbrAvailableSkip;
        public int NbrAvailableSkip
        {
            get => nbrAvailableSkip;
            internal set
            {
                if (value == nbrAvailableSkip) { return; }
                nbrAvailableSkip = value;
                NotifyPropertyChanged();
            }
        }

        private DateTime nextAvailableSkip;
        public DateTime NextAvailableSkip
        {
            get => nextAvailableSkip;
            internal set
            {
                // DateTime equality compares ticks only, so the same instant with another Kind
                // counts as unchanged.
                if (value == nextAvailableSkip) { return; }
                nextAvailableSkip = value;
                NotifyPropertyChanged();
            }
        }
    }
}
