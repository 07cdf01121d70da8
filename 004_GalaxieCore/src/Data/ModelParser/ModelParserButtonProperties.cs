using Galaxie.Core.Data.Model;
using Stingray.UI.Graphic;
using ButtonProperties = Galaxie.Core.Data.Model.ButtonProperties;

namespace Galaxie.Core.Data.ModelParser;

/// <summary>
/// Copies the button look sent with a provider splash screen. A field the server left empty keeps
/// its "specified" flag off, so the view keeps its own default for it.
/// </summary>
internal class ModelParserButtonProperties : ModelParserNotStorable<ButtonProperties, Communication.Galaxie.Model.ButtonProperties>
{
	public ModelParserButtonProperties(IModelParserFactory modelParserFactory) : base(modelParserFactory)
	{
	}

	protected override void OnParse(ButtonProperties model, Communication.Galaxie.Model.ButtonProperties communicationModel)
	{
		model.IsTextSpecified = !string.IsNullOrEmpty(communicationModel.Text);
		if (model.IsTextSpecified)
			model.Text = communicationModel.Text;

		model.IsTextColorSpecified = !string.IsNullOrEmpty(communicationModel.TextColor);
		if (model.IsTextColorSpecified)
			model.TextColor = Color.FromHex(communicationModel.TextColor);

		model.IsBackgroundColorSpecified = !string.IsNullOrEmpty(communicationModel.BackgroundColor);
		if (model.IsBackgroundColorSpecified)
			model.BackgroundColor = Color.FromHex(communicationModel.BackgroundColor);
	}
}
