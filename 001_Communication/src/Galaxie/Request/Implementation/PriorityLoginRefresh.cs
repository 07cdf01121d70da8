namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// A session refresh asked for by a request of the Session sequence; it runs in its own
    /// sequence, so it does not wait behind the request that needs it.
    /// </summary>
    internal class PriorityLoginRefresh : LoginRefresh
    {
        public override SequentialType SequentialType => Request.SequentialType.PrioritySession;
    }
}
