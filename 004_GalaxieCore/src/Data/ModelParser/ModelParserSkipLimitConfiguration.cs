/*
 * Copies the skip limit settings onto the app model with no conversion: the duration, the
 * per-channel limit flag and the maximum skip count.
 */
namespace Galaxie.Core.Data.ModelParser
{
    class ModelParserSkipLimitConfiguration : ModelParserNotStorable<Galaxie.Core.Data.Model.SkipLimitConfiguration, Communication.Galaxie.Model.SkipLimitConfiguration>
    {
        public ModelParserSkipLimitConfiguration(IModelParserFactory modelParserFactory) : base(modelParserFactory)
        {
        }

        protected override void OnParse(Galaxie.Core.Data.Model.SkipLimitConfiguration model, Communication.Galaxie.Model.SkipLimitConfiguration communicationModel)
        {
            model.Duration = communicationModel.Duration;
            model.IsLimitedByChannel = communicationModel.IsLimitedByChannel;
            model.NbrMaxSkip = communicationModel.NbrMaxSkip;
        }
    }
}
