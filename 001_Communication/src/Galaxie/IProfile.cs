/*
 * Declares the profile operations sent to the server; every call resolves to the whole
 * ProfileCollection or an Error. The two events carry an updated collection or an Error concerning
 * the current profile to listeners.
 */
using System;
using System.Collections.Generic;
using Communication.Galaxie.Model;
using Stingray.UI.Utils;

namespace Communication.Galaxie
{
    public interface IProfile
    {
        event Action<Error> OnCurrentProfileError;
        event Action<ProfileCollection> OnProfilesUpdate;

        Promise<ProfileCollection, Error> GetProfileList();
        Promise<ProfileCollection, Error> CreateProfile();
        Promise<ProfileCollection, Error> DeleteProfile(ProfileVersion profileVersion);
        Promise<ProfileCollection, Error> ResetProfile(ProfileVersion profileVersion);
        /// <summary>
        /// Overload with no ProfileVersion argument; the next overload names the profile to make
        /// permanent.
        /// </summary>
        Promise<ProfileCollection, Error> SelectPermanentProfile();
        Promise<ProfileCollection, Error> SelectPermanentProfile(ProfileVersion profileVersion);
        Promise<ProfileCollection, Error> SelectProfile(ProfileVersion profileVersion);
        /// <summary>
        /// UpdateProfile has three overloads: name and settings together, name only, or settings
        /// only, each aimed at one ProfileVersion.
        /// </summary>
        Promise<ProfileCollection, Error> UpdateProfile(ProfileVersion profileVersion, string name, IDictionary<string, string> userSettings);
        Promise<ProfileCollection, Error> UpdateProfile(ProfileVersion profileVersion, string name);
        Promise<ProfileCollection, Error> UpdateProfile(ProfileVersion profileVersion, IDictionary<string, string> userSettings);
    }
}
