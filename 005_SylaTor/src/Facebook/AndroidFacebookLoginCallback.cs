/*
 * Relays Facebook SDK login outcomes to the assigned AndroidFacebookManager; errors are logged
 * first, and success hands over AccessToken.CurrentAccessToken instead of the callback's own
 * argument.
 */
using System;
using Com.Facebook;
using Stingray.UI.Logging;

namespace SylaTor.Facebook
{
	public class AndroidFacebookLoginCallback : Java.Lang.Object, IFacebookCallback
	{
		public AndroidFacebookManager FacebookManager { get; set; }

		public void OnCancel()
		{
			FacebookManager.Cancel();
		}

		public void OnError(FacebookException p0)
		{
			Logs.Error("Facebook Error:" + p0.Message, "galaxie_ui");

			FacebookManager.OnError();
		}

		public void OnSuccess(Java.Lang.Object p0)
		{
			FacebookManager.OnSuccess(AccessToken.CurrentAccessToken);
		}
	}
}
