/*
 * Copies a pre-authorized offer's id and converts its image and its yes and no buttons through
 * parsers from the factory. Both buttons go through the same button parser type, which is fetched
 * once for each button.
 */
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Data.ModelParser
{
    class ModelParserPreAuthorizedOffer : ModelParserNotStorable<Data.Model.PreAuthorizedOffer, Communication.Galaxie.Model.PreAuthorizedOffer>
    {
        public ModelParserPreAuthorizedOffer ( IModelParserFactory modelParserFactory ) : base ( modelParserFactory )
        {
        }

        protected override void OnParse ( Data.Model.PreAuthorizedOffer model, Communication.Galaxie.Model.PreAuthorizedOffer communicationModel )
        {
            model.Id = communicationModel.Id;
            model.ImageData = ModelParserFactory.GetParser<ModelParserImage>().Parse ( communicationModel.Image );
            model.ButtonYes = ModelParserFactory.GetParser<ModelParserButtonDetails>().Parse ( communicationModel.ButtonYes );
            model.ButtonNo = ModelParserFactory.GetParser<ModelParserButtonDetails>().Parse ( communicationModel.ButtonNo );       }
    }
}
