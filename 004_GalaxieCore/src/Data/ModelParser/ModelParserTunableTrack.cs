/*
 * Keeps the communication tunable track on the model and parses that same object through the track
 * parser. The resulting Track is therefore the stored instance for that track id, not a separate
 * copy.
 */
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Data.ModelParser
{
    internal class ModelParserTunableTrack : ModelParserNotStorable<TunableTrack, Communication.Galaxie.Model.TunableTrack>
    {
        public ModelParserTunableTrack(IModelParserFactory modelParserFactory) :
            base(modelParserFactory)
        {
        }

        protected override void OnParse(TunableTrack model, Communication.Galaxie.Model.TunableTrack communicationModel)
        {
            model.CommunicationModel = communicationModel;

            Track trackDataModel = ModelParserFactory.GetParser<ModelParserTrack>().Parse(communicationModel);
            model.Track = trackDataModel;
        }
    }
}
