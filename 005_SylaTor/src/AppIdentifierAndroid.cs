/*
 * Reports the Android package name of the running application as its identifier, read from the
 * injected application context on every request.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Galaxie.Core.utilities;
using Stingray.UI.Android.API;

namespace SylaTor
{
	public class AppIdentifierAndroid : IAppIdentifier
	{
		private readonly AndroidApplicationContext context;
		/// <summary>
		/// Throws ArgumentNullException on a null context, so both package-name lookups always have
		/// a context to read.
		/// </summary>
		public AppIdentifierAndroid(AndroidApplicationContext context)
		{
			this.context = context ?? throw new ArgumentNullException(nameof(context));
		}

		public string BundleIdentifier => context.Application.PackageName;

		#region IDisposable

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion

		public string GetAppIdentifier()
		{
			return context.Application.PackageName;
		}

		/// <summary>
		/// Empty hook for subclasses; Dispose calls it with true and then suppresses finalization.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{ }
	}
}
