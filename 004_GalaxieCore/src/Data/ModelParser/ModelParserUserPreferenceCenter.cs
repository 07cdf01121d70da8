/*
 * Copies Data from the preference-center payload onto the model; no other field is set and no
 * child parser is used.
 */
using Communication.Galaxie.Model;
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Data.ModelParser
{
    internal class ModelParserUserPreferenceCenter : ModelParserNotStorable<UserPreferenceCenter, UserPreferenceCenterData>
    {
        public ModelParserUserPreferenceCenter(IModelParserFactory modelParserFactory) :
            base(modelParserFactory)
        {
        }

        protected override void OnParse(UserPreferenceCenter model, Communication.Galaxie.Model.UserPreferenceCenterData communicationModel)
        {
            model.Data = communicationModel.Data;
        }
    }
}
