namespace Communication.Galaxie.Model
{
    /// <summary>
    /// The trial state of an account.
    /// </summary>
    public class StingrayTrialInfo : DataModel
    {
        public TrialAccessStatus TrialStatus { get; set; }
        public System.DateTime EndDate { get; set; }
    }
}
