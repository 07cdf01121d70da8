/*
 * A single call that cleans transactions and returns nothing.
 */
namespace Galaxie.Core.utilities
{
	public interface ITransactionCleaner
	{
		void CleanTransactions();
	}
}
