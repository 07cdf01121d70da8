/*
 * Holds at most one pending deep-link action and runs it only after the app signals readiness.
 * AnalyzeDeepLinkAction resolves a link through the manager and tries to run it at once; if
 * InitCompleted has not been called yet, the action waits for it. Reset, which also runs when the
 * account reports it is no longer logged in, makes later actions wait for the next InitCompleted.
 */
using System;
using Stingray.UI.Device;
using System.ComponentModel;
using Galaxie.Core.Data.Model;
using Stingray.UI.Utils;
using Stingray.UI.Logging;

namespace Galaxie.Core.Page.DeepLink
{
	public class DeepLinker : IDeepLinker, IDisposable
	{
		private readonly IAccount account;

		private readonly IDeepLinkManager deepLinkManager;

		private readonly InstanceHolder instanceHolder;

		private DeepLinkAction deepLinkAction;

		private bool isReadyToExecute;

		public DeepLinker(IDeepLinkManager deepLinkManager, IAccount account)
		{
			instanceHolder = new InstanceHolder();

			this.account = instanceHolder.Hold(account);
			this.deepLinkManager = instanceHolder.Hold(deepLinkManager);

			this.account.PropertyChanged += AccountOnPropertyChanged;
		}

		public void AnalyzeDeepLinkAction(string link)
		{
			try
			{
				// A newer link replaces any waiting action, and a null result clears it. If
				// HandleUrl throws, the previous action is kept and may still run below.
				deepLinkAction = deepLinkManager.HandleUrl(link);
			}
			catch (System.Exception ex)
			{
				Logs.Error("ExecuteDeepLinkAction failed. link is invalid: " + ((ex == null) ? null : ex.ToString()), "galaxie_ui");
			}

			ExecuteDeepLinkAction();
		}

		public bool HasWaitingDeepLink()
		{
			return deepLinkAction != null;
		}

		public void ClearWaitingDeepLink()
		{
			deepLinkAction = null;
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}

		public void InitCompleted()
		{
			isReadyToExecute = true;

			ExecuteDeepLinkAction();
		}

		public void Reset()
		{
			// Only readiness is cleared here; a waiting action is kept and runs after the next
			// InitCompleted.
			isReadyToExecute = false;
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				account.PropertyChanged -= AccountOnPropertyChanged;

				Reset();

				instanceHolder.Dispose();
			}
		}

		private void AccountOnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName.Equals("IsLoggedIn") && !account.IsLoggedIn)
			{
				Reset();
			}
		}

		private void ExecuteDeepLinkAction()
		{
			// The action is cleared after Execute so that it runs only once. If Execute throws, it
			// stays waiting.
			if (deepLinkAction != null && isReadyToExecute)
			{
				deepLinkAction.Execute();
				deepLinkAction = null;
			}
		}
	}
}
