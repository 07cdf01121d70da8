/*
 * Factory that creates any CompactModel subtype chosen by the type argument.
 */
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Page.Model.Simple
{
	public interface ICompactModelFactory
	{
		TCompactModel Create<TCompactModel>() where TCompactModel : CompactModel;
	}
}
