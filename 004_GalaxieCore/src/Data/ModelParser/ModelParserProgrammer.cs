/*
 * Fills a programmer model from the received one, keeping the existing name, biography and picture
 * when the incoming values are empty or missing. A received picture updates the model's existing
 * image object in place when there is one, and otherwise becomes a new parsed image.
 */
using Communication.Galaxie;

namespace Galaxie.Core.Data.ModelParser
{
    class ModelParserProgrammer : ModelParserNotStorable<Data.Model.Programmer, Communication.Galaxie.Model.Programmer>
    {
        public ModelParserProgrammer ( IModelParserFactory modelParserFactory ) : base ( modelParserFactory )
        {
        }

        protected override void OnParse ( Data.Model.Programmer model, Communication.Galaxie.Model.Programmer communicationModel )
        {
            model.Id = communicationModel.Id;

            // No Name With Dynamic Hero Banner Programmer.
            if ( !string.IsNullOrEmpty ( communicationModel.Name ) )
            {
                model.Name = communicationModel.Name;
            }

            // No Biography With Dynamic Hero Banner Programmer.
            if ( !string.IsNullOrEmpty ( communicationModel.Biography ) )
            {
                model.Biography = communicationModel.Biography;
            }

            if ( communicationModel.Picture != null )
            {
                if ( model.Picture != null )
                {
                    // The existing image object stays referenced, so anything holding
                    // model.Picture sees the update. The return only skips creating a new image.
                    ModelParserFactory.GetParser<ModelParserImage> ().Parse ( model.Picture, communicationModel.Picture );
                    return;
                }

                model.Picture = ModelParserFactory.GetParser<ModelParserImage>().Parse( communicationModel.Picture );
            }
        }
    }
}
