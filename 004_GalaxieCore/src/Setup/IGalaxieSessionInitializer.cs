/*
 * Starts the session asynchronously, yielding an InitSessionResult, and has a separate Reset call.
 */
using System.Threading.Tasks;

namespace Galaxie.Core.Setup
{
	public interface IGalaxieSessionInitializer
	{
		Task<InitSessionResult> InitGalaxieSession();
		void Reset();
	}
}
