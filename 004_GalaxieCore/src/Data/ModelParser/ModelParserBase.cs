/*
 * Common root of the model parsers. It holds the factory used to reach sibling parsers and offers
 * a helper that rebuilds a core collection from a communication list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galaxie.Core.Data.Model;
using Communication.Galaxie.Model;

namespace Galaxie.Core.Data.ModelParser;

internal abstract class ModelParserBase<TModel, TCommunicationModel> : IModelParser
	where TModel : DataModelExtension
	where TCommunicationModel : DataModel
{
	public abstract TModel Parse(TCommunicationModel communicationModel);
	protected abstract void OnParse(TModel model, TCommunicationModel communicationModel);
	protected IModelParserFactory ModelParserFactory { get; }

	protected ModelParserBase(IModelParserFactory modelParserFactory)
	{
		// A null factory fails at construction rather than at the first nested parse.
		ModelParserFactory = modelParserFactory ?? throw new ArgumentNullException(nameof(modelParserFactory));
	}
	
	/// <summary>
	/// Parses every item with the given parser and hands the results to ReplaceCollection in one
	/// call, returning its result. For example, three incoming sections become a three-item list
	/// passed at once. An empty list returns false and leaves the collection as it was.
	/// communicationList must not be null.
	/// </summary>
	protected static bool ReplaceList<TListCoreModel, TListCommunicationModel>(DataCollectionModelExtension<TListCoreModel> dataCollection, IList<TListCommunicationModel> communicationList, ModelParserBase<TListCoreModel, TListCommunicationModel> parser)
		where TListCoreModel : DataModelExtension, new()
		where TListCommunicationModel : DataModel
	{
		if (communicationList.Count > 0)
		{
			// Capacity matches the incoming count, so the list does not grow while it is filled.
			var temporaryList = new List<TListCoreModel>(communicationList.Count);
			temporaryList.AddRange(communicationList.Select(parser.Parse));
			return dataCollection.ReplaceCollection(temporaryList);
		}
		
		// the content of the list has not been replaced
		return false;
	}
}
