/*
 * Returns a parser by type: GetParser<T> accepts any class type that implements IModelParser.
 */
namespace Galaxie.Core.Data.ModelParser;

public interface IModelParserFactory
{
	T GetParser<T>() where T : class, IModelParser;
}
