/*
 * Contract for handing a compact model back to be released.
 */
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Page.Model.Simple
{
	public interface ICompactRelease
	{
		void ReleaseCompactModel(CompactModel model);
	}
}
