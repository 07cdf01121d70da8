/*
 * Broadcasts errors: NotifyError calls every handler added through OnError, which skips a handler
 * already in the list.
 */
using System;
using System.Linq;
using Communication.Galaxie;
using Communication.Galaxie.Model;

namespace Galaxie.Core.Service
{
	internal class ErrorNotifier : IErrorNotifier, IDisposable
	{
		public event Action<Error> OnError
		{
			add
			{
				var delegates = onError.GetInvocationList();
				if (!delegates.Contains(value))
				{
					onError += value;
				}
			}

			remove
			{
				onError -= value;
			}
		}

		// Dispose pattern
		// https://docs.microsoft.com/en-us/dotnet/api/system.idisposable?view=net-5.0#recommended-dispose-pattern
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		public void NotifyError(Error error)
		{
			onError(error);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Swapping in a no-op drops all subscribers but keeps NotifyError callable after
				// Dispose.
				onError = (_) => { };
			}
		}

		private Action<Error> onError = (_) => { };
	}
}
