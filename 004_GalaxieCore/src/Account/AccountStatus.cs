namespace Galaxie.Core.Account
{
    /// <summary>
    /// State published by AccountMonitor: Waiting while the account or profile is loading,
    /// Ready once the user is logged in with a profile, NotReady otherwise.
    /// </summary>
    public enum AccountStatus
    {
        NotReady,
        Waiting,
        Ready,
    }
}
