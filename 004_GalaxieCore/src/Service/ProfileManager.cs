/*
 * Wraps the account's profile operations in promises that carry no result, only success or an
 * Error. Each per-id request first looks up the stored UserProfile and sends its Id and VersionId
 * to the account. Profile data from the account is handled only in OnProfileUpdate, which passes
 * it to a model parser. Selection requests, and deletes or resets of the current profile, are
 * tracked as busy, and OnBusyChanged fires only when IsBusy flips. The constructor registers a
 * ProfileCollection with storage and hooks account events, and Dispose unhooks them.
 */
using System;   
using System.Collections.Generic;
using System.Linq;
using Stingray.UI.Utils;
using System.ComponentModel;
using Stingray.UI.Property.Interface;
using System.Collections;
using Galaxie.Core.Data.Model;
using System.Collections.Immutable;
using Galaxie.Core.Data.ModelParser;
using Galaxie.Core.Account;
using Galaxie.Core.utilities;
using Communication.Galaxie;
using Communication.Galaxie.Model;

using IAccount = Communication.Galaxie.IProfile;
using ProfileCollection = Galaxie.Core.Data.Model.ProfileCollection;
using UserProfile = Galaxie.Core.Data.Model.UserProfile;


namespace Galaxie.Core.Service
{
	internal class ProfileManager : IProfileManager, IAccountMonitorNotifier
	{
		/// <summary>
		/// This reads the collection from storage on every access and does not return the
		/// profileCollection field created in the constructor.
		/// </summary>
		public virtual ProfileCollection Profiles
		{
			get
			{
				return dataStorage.GetProfileCollection();
			}
		} 


		#region IProfileManager implementation
		/// <summary>
		/// Starting with an empty handler means it can be invoked without a null check, and Dispose
		/// puts the no-op back.
		/// </summary>
		public event Action OnBusyChanged = () => { };

		public bool IsBusy
		{
			get;
			private set;
		}

		/// <summary>
		/// The add accessor skips a delegate already in the invocation list, so subscribing the
		/// same handler twice still calls it once per error.
		/// </summary>
		public event Action<Communication.Galaxie.Model.Error> OnCurrentProfileError
		{
			add
			{
				if(!onCurrentProfileError.GetInvocationList().Contains(value))
				{
					onCurrentProfileError += value;
				}
			}

			remove
			{
				onCurrentProfileError -= value;
			}
		}
		#endregion


		private readonly IDataStorage                               dataStorage;

		private readonly IModelParserFactory                        modelParserFactory;

		private readonly IAccount                                   account;

		private ProfileCollection                                   profileCollection;

		private readonly BusyTracker                                busyTracker         = new BusyTracker();

		/// <summary>
		/// Starting with a no-op keeps the list non-null, so the GetInvocationList call in the add
		/// accessor works before any subscription.
		/// </summary>
		private Action<Communication.Galaxie.Model.Error>           onCurrentProfileError = error => {};


		public ProfileManager(IDataStorage dataStorage, IModelParserFactory modelParserFactory, IAccount profile)
		{
			this.dataStorage      = dataStorage ?? throw new ArgumentNullException("dataStorage");
			this.modelParserFactory    = modelParserFactory ?? throw new ArgumentNullException("modelParserFactory");
			this.account        = profile ?? throw new ArgumentNullException("profile");
			profileCollection     = new ProfileCollection();
			// Only a change to CurrentProfile reacts to this, by flushing storage.
			profileCollection.PropertyChanged += OnProfileCollectionChange;
			dataStorage.AddStorable(profileCollection);
			account.OnCurrentProfileError += OnProfileCurrentProfileError;
			account.OnProfilesUpdate  += OnProfileUpdate;
		}

		/// <summary>
		/// Not tracked as busy. If the error is UpdateNotSupported, the profile list is fetched
		/// again and the caller's promise fails with the original error once that fetch ends,
		/// whether it succeeds or fails. Any other error fails the promise at once.
		/// </summary>
		public Promise<StingrayVoid, Communication.Galaxie.Model.Error> CreateProfile()
		{
			Promise<StingrayVoid, Communication.Galaxie.Model.Error>              promise      = new Promise<StingrayVoid, Communication.Galaxie.Model.Error>();
			Promise<Communication.Galaxie.Model.ProfileCollection, Communication.Galaxie.Model.Error>   profileCreation   = account.CreateProfile();
			profileCreation.OnThen   += commProfileCollection => promise.Fulfill(null);

			profileCreation.OnOtherwise     += error =>
			{
				if(error.ErrorType == ErrorType.UpdateNotSupported)
				{
					// Need update quickest way to do it is getting the profile List again
					GetProfileList().OnAlways += () => promise.Fail(error);
				} 
				else
				{
					promise.Fail(error);
				}
			};


			return promise;
		}

		public Promise<StingrayVoid, Communication.Galaxie.Model.Error> DeleteProfile(string id)
		{
			// Busy tracking applies only when the deleted id is the current profile; with no
			// current profile the comparison is false.
			return MakeProfileRequest(id, profileVersion => account.DeleteProfile(profileVersion), profileCollection.CurrentProfile?.Id == id);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The collection the account returns is dropped here; this promise only reports whether
		/// the fetch succeeded.
		/// </summary>
		public Promise<StingrayVoid, Communication.Galaxie.Model.Error> GetProfileList()
		{
			Promise<StingrayVoid, Communication.Galaxie.Model.Error>    promise = new Promise<StingrayVoid, Communication.Galaxie.Model.Error>();
			Promise<Communication.Galaxie.Model.ProfileCollection, Communication.Galaxie.Model.Error> profileCreation = account.GetProfileList();
			profileCreation.OnThen    += commProfileCollection =>
			{
				promise.Fulfill(null);
			};
			profileCreation.OnOtherwise   += error =>
			{
				promise.Fail(error);
			};

			return promise;
		}

		public Promise<StingrayVoid, Communication.Galaxie.Model.Error> ResetProfile(string id)
		{
			return MakeProfileRequest(id, profileVersion => account.ResetProfile(profileVersion), profileCollection.CurrentProfile?.Id == id);
		}

		public Promise<StingrayVoid, Communication.Galaxie.Model.Error> SelectPermanentProfile()
		{
			Promise<StingrayVoid, Communication.Galaxie.Model.Error>         promise         = new Promise<StingrayVoid, Communication.Galaxie.Model.Error>();
			Promise<Communication.Galaxie.Model.ProfileCollection, Communication.Galaxie.Model.Error>  profileSelection  = account.SelectPermanentProfile();
			// The parameterless selection is always tracked as busy.
			AddBusy(promise);
			profileSelection.OnThen    += commProfileCollection => promise.Fulfill(null);
			profileSelection.OnOtherwise     += error => promise.Fail(error);

			return promise;
		}

		public Promise<StingrayVoid, Communication.Galaxie.Model.Error> SelectPermanentProfile(string id)
		{
			return MakeProfileRequest(id, profileVersion => account.SelectPermanentProfile(profileVersion), true);
		}

		public Promise<StingrayVoid, Communication.Galaxie.Model.Error> SelectProfile(string id)
		{
			return MakeProfileRequest(id, profileVersion => account.SelectProfile(profileVersion), true);
		}

		public Promise<StingrayVoid, Communication.Galaxie.Model.Error> UpdateProfile(string id, IDictionary<string, string> userSettings)
		{
			// Updates never mark the manager busy, whichever overload is used.
			return MakeProfileRequest(id, profileVersion => account.UpdateProfile(profileVersion, userSettings), false);
		}

		public Promise<StingrayVoid, Communication.Galaxie.Model.Error> UpdateProfile(string id, string name)
		{
			Func<ProfileVersion, Promise<Communication.Galaxie.Model.ProfileCollection, Communication.Galaxie.Model.Error>>   func = profileVersion => account.UpdateProfile(profileVersion, name);
			return MakeProfileRequest(id, func, false);
		}

		public Promise<StingrayVoid, Communication.Galaxie.Model.Error> UpdateProfile(string id, string name, IDictionary<string, string> userSettings)
		{
			return MakeProfileRequest(id, profileVersion => account.UpdateProfile(profileVersion, name, userSettings), false);
		}

		/// <summary>
		/// Event handlers go back to no-ops so that no subscriber added earlier is called after
		/// disposal.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(null != profileCollection)
				{
					profileCollection.PropertyChanged -= OnProfileCollectionChange;
					profileCollection     = null;
				}

				if(null != account)
				{
					account.OnCurrentProfileError  -= OnProfileCurrentProfileError;
					account.OnProfilesUpdate    -= OnProfileUpdate;
				}

				busyTracker.Dispose();
				OnBusyChanged     = () => {};
				onCurrentProfileError   = error => {};
			}
		}

		/// <summary>
		/// The promise is pushed before UpdateBusy and removed in OnAlways, so it leaves the
		/// tracker on both success and failure. UpdateBusy then raises OnBusyChanged only if the
		/// tracker's overall state changed.
		/// </summary>
		private void AddBusy<T>(Promise<T, Communication.Galaxie.Model.Error> promise)
		{
			busyTracker.AddToBusyStack(promise);
			UpdateBusy();
			promise.OnAlways  += () =>
			{
				busyTracker.RemoveFromBusyStack(promise);
				UpdateBusy();
			};
		}

		/// <summary>
		/// An id with no stored UserProfile fails at once with a GalaxieOther error and never
		/// reaches the account. Otherwise the request is started first and then registered as busy
		/// when isBusy is set. The ProfileVersion carries the locally stored VersionId, so the
		/// account sees the version this client last stored.
		/// </summary>
		private Promise<StingrayVoid, Communication.Galaxie.Model.Error> MakeProfileRequest(string id, Func<ProfileVersion, Promise<Communication.Galaxie.Model.ProfileCollection, Communication.Galaxie.Model.Error>> profileRequest, bool isBusy)
		{
			Promise<StingrayVoid, Communication.Galaxie.Model.Error>              promise   = new Promise<StingrayVoid, Communication.Galaxie.Model.Error>();
			UserProfile     profile       = dataStorage.GetStorable<UserProfile>(id);
			if(null != profile)
			{
				Promise<Communication.Galaxie.Model.ProfileCollection, Communication.Galaxie.Model.Error>   request   = profileRequest(new ProfileVersion {ProfileId = profile.Id, VersionId = profile.VersionId});
				if(isBusy)
				{
					AddBusy(promise);
				}
				request.OnThen   += commProfileCollection => promise.Fulfill(null);
				request.OnOtherwise    += error => promise.Fail(error);
			} else
			{
				promise.Fail(new Communication.Galaxie.Model.Error {ErrorType = ErrorType.GalaxieOther, Message = "ProfileManager: unknowProfile"});
			}

			return promise;
		}

		private void OnProfileCollectionChange(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
		{
			if("CurrentProfile" == propertyChangedEventArgs.PropertyName)
			{
				dataStorage.Flush();
			}
		}

		private void OnProfileCurrentProfileError(global::Communication.Galaxie.Model.Error error)
		{
			onCurrentProfileError(error);
		}

		private void OnProfileUpdate(Communication.Galaxie.Model.ProfileCollection communicationProfileCollection)
		{
			// A parser is fetched from the factory on every update and fed the raw account
			// collection.
			ModelParserProfileCollection profilesCollectionParser   = modelParserFactory.GetParser<ModelParserProfileCollection>();
			profilesCollectionParser.Parse(communicationProfileCollection);
		}

		/// <summary>
		/// The tracker's state is compared with the cached IsBusy, so repeated add or remove calls
		/// that leave it unchanged raise no event.
		/// </summary>
		private void UpdateBusy()
		{
			bool    busy = busyTracker.IsBusy;
			if(IsBusy != busy)
			{
				IsBusy    = busy;
				OnBusyChanged();
			}
		}
	}
	
}
