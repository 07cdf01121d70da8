namespace Communication.Galaxie.Model
{
    /// <summary>
    /// Answer to upgrading a guest account with an Facebook sign-in: the new session and what the
    /// server did with the account.
    /// </summary>
    public class GuestUpgradeFacebookAnswer : DataModel
    {
        public Session Session { get; set; }
        public string AccountAction { get; set; }
    }
}
