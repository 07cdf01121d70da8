namespace Communication.Galaxie
{
    /// <summary>
    /// None (0) means premium came from a receipt, not that there is no premium.
    /// </summary>
    public enum PremiumTrialType
    {
        None = 0,       // Means the premium was obtained through completing a receipt
        Interval = 1, // Interval start the trial immediately.
        Fixed = 2,       // Fixed is the new AIR way of starting a trial. The VIPTrial should start during the first login but
        //  becasause the Vip trial is session attached, the trial will be picked by the next login.
    }
}
