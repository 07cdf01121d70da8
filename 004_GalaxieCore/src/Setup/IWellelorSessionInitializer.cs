using System.Threading.Tasks;

namespace Galaxie.Core.Setup
{
	/// <summary>
	/// The session start used by the Android Auto entry; the same work as InitGalaxieSession.
	/// </summary>
	public interface IWellelorSessionInitializer
	{
		Task<InitSessionResult> InitWellelorSession();
	}
}
