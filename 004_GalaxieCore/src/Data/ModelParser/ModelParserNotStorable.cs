using Communication.Galaxie.Model;
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Data.ModelParser;

/// <summary>
/// Base for parsers whose models are not cached: each Parse builds a new model, and the two-argument
/// Parse refills a model the caller already holds.
/// </summary>
internal abstract class ModelParserNotStorable<TModel, TCommunicationModel> : ModelParserBase<TModel, TCommunicationModel>
	where TModel : DataModelExtension, new()
	where TCommunicationModel : DataModel
{
	protected ModelParserNotStorable(IModelParserFactory modelParserFactory) : base(modelParserFactory)
	{
	}

	public override TModel Parse(TCommunicationModel communicationModel)
	{
		var model = new TModel();
		OnParse(model, communicationModel);
		return model;
	}

	public TModel Parse(TModel model, TCommunicationModel communicationModel)
	{
		OnParse(model, communicationModel);
		return model;
	}
}
