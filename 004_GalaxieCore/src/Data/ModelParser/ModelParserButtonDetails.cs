/*
 * Copies the two color values of a button description onto the core ButtonDetails. Both are
 * overwritten on every parse, even with null or empty values.
 */
using Communication.Galaxie.Model;
using Galaxie.Core.Data.Model;
using ButtonDetails = Galaxie.Core.Data.Model.ButtonDetails;

namespace Galaxie.Core.Data.ModelParser;

internal class ModelParserButtonDetails : ModelParserNotStorable<ButtonDetails, Communication.Galaxie.Model.ButtonDetails>
{
	public ModelParserButtonDetails(IModelParserFactory modelParserFactory) : base(modelParserFactory)
	{
	}

	protected override void OnParse(ButtonDetails model, Communication.Galaxie.Model.ButtonDetails communicationModel)
	{
		model.BackgroundColor = communicationModel.BackgroundColor;
		model.TextColor = communicationModel.TextColor;
	}
}
