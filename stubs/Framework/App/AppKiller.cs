// Stands in for the maker's framework app killer (Stingray.UI.App.IAppKiller): the app asks it to end the process
// (to restart). Ending the process is the host's job: it sets OnKill; without a host the request is only recorded.
using System;

namespace Stingray.UI.App
{
	public interface IAppKiller
	{
		void KillApp();
	}

	public class AppKiller : IAppKiller
	{
		/// <summary>Set by the host: ends the process.</summary>
		public Action OnKill { get; set; }

		/// <summary>How many times the app asked to be ended.</summary>
		public int KillRequests { get; private set; }

		public void KillApp()
		{
			KillRequests++;
			OnKill?.Invoke();
		}
	}
}
