/*
 * Holds the user profiles together with the current profile and the maximum allowed count, and can
 * be stored under a fixed id.
 */
using System.Runtime.CompilerServices;

namespace Galaxie.Core.Data.Model
{
    public class ProfileCollection : DataCollectionModelExtension<UserProfile>, IStorable
    {
        internal const string STORABLE_ID = "ProfileCollection_Id";

        public ProfileCollection()
        {
            // Every instance gets the same constant id, so all profile collections report the same
            // Id.
            Id = STORABLE_ID;
        }

        public string Id { get; }

        private UserProfile currentProfile;
        public UserProfile CurrentProfile 
        { 
            get => currentProfile;
            internal set
            {
                // Compared with static Equals, so null replacing null is ignored, and a profile
                // equal to the current one raises no notification.
                if (Equals(value, currentProfile)) { return; }
                currentProfile = value;
                NotifyPropertyChanged();
            }
        }

        private int maxAllowedNbr;
        public int MaxAllowedNbr
        {
            get => maxAllowedNbr;
            internal set
            {
                if (value == maxAllowedNbr) { return; }
                maxAllowedNbr = value;
                NotifyPropertyChanged();
            }
        }

        StorableType IStorable.StorableType => StorableType.ProfileCollection;
    }
}
