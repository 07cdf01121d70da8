using Galaxie.Core.utilities;

namespace SylaTor
{
	/// <summary>
	/// Android's billing leaves no pending store transactions for the app to finish, so there is
	/// nothing to clean.
	/// </summary>
	public class EmptyTransactionCleaner : ITransactionCleaner
	{
		public void CleanTransactions()
		{
		}
	}
}
