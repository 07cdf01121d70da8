/*
 * Converts an image resource. The version string becomes a number, and each image is parsed and
 * gets that version as its URI query before being stored in an immutable dictionary keyed by image
 * Id.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using Communication.Galaxie;
using Galaxie.Core.Data.Model;
using Stingray.UI.Logging;

namespace Galaxie.Core.Data.ModelParser
{
    class ModelParserResource : ModelParserNotStorable<Data.Model.ImageResource, Communication.Galaxie.Model.Resource>
    {
        public ModelParserResource ( IModelParserFactory modelParserFactory ) : base ( modelParserFactory )
        {
        }

        protected override void OnParse ( Data.Model.ImageResource model, Communication.Galaxie.Model.Resource communicationModel )
        {
            ModelParserImage modelParserImage = ModelParserFactory.GetParser<ModelParserImage>();

            model.Id = communicationModel.Id;
            // A version that is missing or can't be parsed falls back to 0; for example "7" gives
            // 7 and "v7" gives 0.
            model.Version = int.TryParse(communicationModel.Version, out var version) ? version : 0;
            Dictionary<DataOption, ImageData> imageDataDictionary = new Dictionary<DataOption, ImageData>();
            foreach ( Communication.Galaxie.Model.Image communicationModelImage in communicationModel.Images )
            {
                var imageData = modelParserImage.Parse(communicationModelImage);
                if ( imageData.Uri != null )
                {
                    // A relative reference made only of a query keeps the base path and replaces
                    // any existing query. So logo.png?x=1 with version 7 becomes
                    // logo.png?version=7.
                    imageData.Uri = new System.Uri ( imageData.Uri, "?version=" + model.Version.ToString () );
                }
                // A repeated image Id makes Add throw ArgumentException.
                imageDataDictionary.Add ( imageData.Id, imageData );
            }

            model.Images = imageDataDictionary.ToImmutableDictionary();
        }
    }
}
