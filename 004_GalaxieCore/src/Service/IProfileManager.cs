/*
 * Declares profile operations over a ProfileCollection, and every operation returns a Promise that
 * resolves with StingrayVoid or rejects with an Error. It extends the account monitor notifier
 * interface and also raises OnCurrentProfileError on its own.
 */
using System;
using Communication.Galaxie.Model;
using Galaxie.Core.Data.Model;
using Stingray.UI.Utils;
using ProfileCollection = Galaxie.Core.Data.Model.ProfileCollection;

namespace Galaxie.Core.Service
{
    public interface IProfileManager : Account.IAccountMonitorNotifier
    {
	    event Action<Error> OnCurrentProfileError;
	    
	    ProfileCollection Profiles { get; }

	    Promise<StingrayVoid, Error> CreateProfile();
	    /// <summary>
	    /// The UpdateProfile overloads take a new name, a user settings map, or both.
	    /// </summary>
	    Promise<StingrayVoid, Error> UpdateProfile(string id, string name);
	    Promise<StingrayVoid, Error> UpdateProfile(string id, System.Collections.Generic.IDictionary<string, string> userSettings);
	    Promise<StingrayVoid, Error> UpdateProfile(string id, string name, System.Collections.Generic.IDictionary<string, string> userSettings);
	    Promise<StingrayVoid, Error> DeleteProfile(string id);
	    Promise<StingrayVoid, Error> ResetProfile(string id);
	    Promise<StingrayVoid, Error> SelectPermanentProfile();
	    Promise<StingrayVoid, Error> SelectPermanentProfile(string id);
	    Promise<StingrayVoid, Error> SelectProfile(string id);
    }
}
