using Galaxie.Core.Auto;
using Stingray.UI.Core.API.Service;

namespace Galaxie.Core.Setup
{
	public static partial class FactorySetupCore
	{
		/// <summary>
		/// The car screen (Android Auto) browsing and requests.
		/// </summary>
		static partial void RegisterCar(IContainer container)
		{
			container.Register<ICarRequestManager, CarRequestManager>(Scope.Singleton);
			container.Register<CarManager, CarManager>(Scope.Singleton);
		}
	}
}
