namespace Communication.Galaxie.Model
{
    /// <summary>
    /// The account a session is attached to.
    /// </summary>
    public class Account : DataModel
    {
        public string ProviderId { get; set; }
    }
}
