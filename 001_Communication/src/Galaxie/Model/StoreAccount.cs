namespace Communication.Galaxie.Model
{
    /// <summary>
    /// The store account of a user; only a Recurly account is described.
    /// </summary>
    public class StoreAccount : DataModel
    {
        public class RecurlyAccount
        {
            public string EditAccountUrl { get; set; }
            public string EditBillingInfoUrl { get; set; }
            public string ViewInvoicesUrl { get; set; }
        }

        public RecurlyAccount Recurly { get; set; }
    }
}
