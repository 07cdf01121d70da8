namespace Galaxie.Core.Data.ModelParser;

/// <summary>
/// Marks the parsers handed out by IModelParserFactory.
/// </summary>
public interface IModelParser
{
}

/// <summary>
/// A parser whose models are cached in the data storage.
/// </summary>
public interface IModelParserStorable : IModelParser
{
}
