/*
 * Copies the Data value of a communication Content onto the core Content, overwriting it on every
 * parse.
 */
using Galaxie.Core.Data.Model;
using Communication.Galaxie.Model;
using Content = Galaxie.Core.Data.Model.Content;

namespace Galaxie.Core.Data.ModelParser;

internal class ModelParserContent : ModelParserNotStorable<Content, Communication.Galaxie.Model.Content>
{
	public ModelParserContent(IModelParserFactory modelParserFactory) : base(modelParserFactory)
	{
	}
	
	protected override void OnParse(Content model, Communication.Galaxie.Model.Content communicationModel)
	{
		model.Data = communicationModel.Data;
	}
}
