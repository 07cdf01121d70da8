namespace Communication.Galaxie.Model
{
    /// <summary>
    /// A version of a profile.
    /// </summary>
    public class ProfileVersion : DataModel
    {
        public string VersionId { get; set; }
        public string ProfileId { get; set; }
    }
}
