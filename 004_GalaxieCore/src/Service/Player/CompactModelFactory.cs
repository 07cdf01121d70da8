using Galaxie.Core.Data.Model;
using Stingray.UI.Core.API.Service;

namespace Galaxie.Core.Page.Model.Simple
{
	/// <summary>
	/// Compact models come from the service locator, each one new.
	/// </summary>
	internal class CompactModelFactory : ICompactModelFactory
	{
		public TCompactModel Create<TCompactModel>() where TCompactModel : CompactModel
		{
			return ServiceLocator.GetService<TCompactModel>();
		}
	}
}
