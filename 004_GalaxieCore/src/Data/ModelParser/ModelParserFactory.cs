using Stingray.UI.Core.API.Service;

namespace Galaxie.Core.Data.ModelParser;

/// <summary>
/// Parsers come from the service locator, so each one is built once with its dependencies.
/// </summary>
internal class ModelParserFactory : IModelParserFactory
{
	public T GetParser<T>() where T : class, IModelParser
	{
		return ServiceLocator.GetService<T>();
	}
}
