using System.Collections.Generic;

namespace Communication.Galaxie.Model
{
    /// <summary>
    /// The profiles of an account and the current one.
    /// </summary>
    public class ProfileCollection : DataModel
    {
        public ProfileVersion CurrentProfileVersion { get; set; }
        public int MaxAllowedNbr { get; set; }
        public IList<UserProfile> Profiles { get; set; } = new List<UserProfile>();
    }
}
