/*
 * Resolves each requested cell controller type from the injected service provider; the constructor
 * rejects a null provider.
 */
using System;
using Stingray.UI.Core.API.Service;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page
{
	public class CellControllerFactory : ICellControllerFactory
	{
		private readonly IServiceProvider provider;

		public CellControllerFactory(IServiceProvider serviceProvider)
		{
			provider = serviceProvider ?? throw new ArgumentNullException("serviceProvider");
		}

		public T CreateCellController<T>() where T : class, ICellController
		{
			return provider.GetService<T>();
		}
	}
}
