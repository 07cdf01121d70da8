/*
 * Copies a feature's name and its map entries onto the core Feature.
 */
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Data.ModelParser;

internal class ModelParserFeature : ModelParserNotStorable<Feature, Communication.Galaxie.Model.Feature>
{
	public ModelParserFeature(IModelParserFactory modelParserFactory) : base(modelParserFactory)
	{
	}

	protected override void OnParse(Feature model, Communication.Galaxie.Model.Feature communicationModel)
	{
		model.Name = communicationModel.Name;
		// The entries go into a new Dictionary, so later edits to the core map do not touch the
		// communication object's map.
		model.MapEntry = new System.Collections.Generic.Dictionary<string, string>(communicationModel.MapEntry);
	}
}
