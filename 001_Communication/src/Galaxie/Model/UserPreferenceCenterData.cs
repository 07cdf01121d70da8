namespace Communication.Galaxie.Model
{
    /// <summary>
    /// The address of the communication preference center.
    /// </summary>
    public class UserPreferenceCenterData : DataModel
    {
        public string Data { get; set; }
    }
}
