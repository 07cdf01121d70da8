namespace Communication.Galaxie.Request
{
    /// <summary>
    /// Immediate and Stacked type describe the behaviour in requestManager
    /// Immediate: Should be reserved for request that need to be send immediately. Thoses are request
    /// that affects globally the behaviour, like Session and Profile creation. These requests will be
    /// served with priority.
    /// Stacked: Behind Immediate in the processing order, Stacked request are executed in a FIFO manner.
    /// </summary>
    public enum SequentialType
    {
        /// <summary>
        /// Plain codes rather than bits, even though they are written in hex; NotSequential (0)
        /// means the request skips the sequencing queues.
        /// </summary>
        NotSequential = 0x0,
        Free = NotSequential,
        PrioritySession = 0x1,
        Profile = 0x2,
        Setlike = 0x3,
        Session = 0x4,
    }
}
