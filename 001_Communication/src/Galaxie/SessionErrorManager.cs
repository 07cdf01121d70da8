using System;
using Communication.Galaxie.Model;
using System.Linq;

namespace Communication.Galaxie
{
	// Class : SessionErrorManager
	/// <summary>
	/// implementation that allows subscriber to react to an error occurring in session. This is rare and should end session for the user as the session will be expired.
	/// 
	/// Calling <see cref="NotifySessionError(Error)"/> notifies all subscribers.
	/// </summary>
	/// 
	public class SessionErrorManager : ISessionErrorManager
	{
		#region Values
		#endregion

		#region Constructors

		public SessionErrorManager() { }

		#endregion

		#region Properties
		#endregion

		#region Methods

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		public void NotifySessionError(Error error)
		{
			onSessionError(this, error);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Resets to the empty handler rather than null, so a notify after disposal does
				// nothing instead of throwing.
				onSessionError = (d, i) => { };
			}
		}

		#endregion

		#region Events

		public event EventHandler<Error> OnSessionError
		{
			add
			{
				// Delegate equality matches the same method on the same target, so subscribing
				// twice has no effect.
				if (!onSessionError.GetInvocationList().Contains(value))
				{
					onSessionError += value;
				}
			}
			remove
			{
				onSessionError -= value;
			}
		}

		#endregion

		#region Private

		#endregion

		#region Inner

		/// <summary>
		/// Starts as an empty handler so the field is never null, which lets the add accessor and
		/// NotifySessionError run without null checks.
		/// </summary>
		EventHandler<Error> onSessionError = (d, i) => { };

		#endregion

	}
}
