/*
 * Drives Facebook login through the SDK's LoginManager and reports results to registered login
 * delegates. LogIn registers a new AndroidFacebookLoginCallback bound to this manager on the
 * activity's callback manager, then starts a login requesting the email read permission; that
 * callback later calls Cancel, OnError or OnSuccess. Each outcome goes only to the most recently
 * added delegate, and nothing happens when none is registered. Dispose clears the delegate list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Facebook;
using Com.Facebook.Login;
using Galaxie.Core.Page.Component;
using Galaxie.Core.Page.Model;
using Stingray.UI.Android.API.Service;

namespace SylaTor.Facebook
{
	public class AndroidFacebookManager : IFacebookManager
	{
		private readonly IActivityService activityService;
		private readonly List<IFacebookLoginDelegate> loginDelegates = new List<IFacebookLoginDelegate>();
		/// <summary>
		/// Casts the service's current activity on every access; it must be a MainActivity, which
		/// supplies the FacebookCallbackManager used by LogIn.
		/// </summary>
		private MainActivity Activity => (MainActivity)activityService.Activity;

		public AndroidFacebookManager(IActivityService activityService)
		{
			this.activityService = activityService ?? throw new ArgumentNullException(nameof(activityService));
		}

		public void AddLoginDelegate(IFacebookLoginDelegate loginDelegate)
		{
			loginDelegates.Add(loginDelegate);
		}

		public void Cancel()
		{
			loginDelegates.LastOrDefault()?.OnFacebookLoginCancel();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		public void LogIn()
		{
			LoginManager.Instance.RegisterCallback(Activity.FacebookCallbackManager,
				new AndroidFacebookLoginCallback { FacebookManager = this });

			LoginManager.Instance.LogInWithReadPermissions(Activity, new[] { "email" });
		}

		public void Logout()
		{
			LoginManager.Instance.LogOut();
		}

		public void OnError()
		{
			loginDelegates.LastOrDefault()?.OnFacebookAuthenticationError();
		}

		public void OnSuccess(AccessToken accessToken)
		{
			// We need to check if the E-Mail permission was granted, if it wasn't we must require from the user
			if (accessToken.Permissions.Contains(ExternalLoginModel.FacebookPermission))
			{
				loginDelegates.LastOrDefault()
					?.OnFacebookLogOnComplete(accessToken.Token);
			}
			else
			{
				loginDelegates.LastOrDefault()
					?.OnFacebookAuthenticationWithoutEmail();
			}
		}

		public void RemoveLoginDelegate(IFacebookLoginDelegate loginDelegate)
		{
			loginDelegates.Remove(loginDelegate);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				loginDelegates.Clear();
			}
		}
	}
}
