/*
 * Copies a provider splash screen's display rules: the frequency in hours, the frequency in app
 * openings and the auto-continue delay, each with its own Use flag copied beside it. Of the splash
 * image only the parsed Uri is kept. The button properties go through their own parser from the
 * factory.
 */
namespace Galaxie.Core.Data.ModelParser
{
    using System;


    class ModelParserProviderSplashScreen : ModelParserNotStorable<Data.Model.ProviderSplashScreen, Communication.Galaxie.Model.ProviderSplashScreen>
    {
        public ModelParserProviderSplashScreen ( IModelParserFactory modelParserFactory ) : base ( modelParserFactory )
        {
        }

        protected override void OnParse ( Data.Model.ProviderSplashScreen model, Communication.Galaxie.Model.ProviderSplashScreen communicationModel )
        {
            model.FrequencyHours = communicationModel.FrequencyHours;
            model.UseFrequencyHours = communicationModel.UseFrequencyHours;
            model.FrequencyTimesAppOpened = communicationModel.FrequencyTimesAppOpened;
            model.UseFrequencyTimesAppOpened = communicationModel.UseFrequencyTimesAppOpened;
            model.SplashScreenUri = ModelParserFactory.GetParser<ModelParserImage>().Parse( communicationModel.SplashScreenImage ).Uri;
            model.ButtonProperties = ModelParserFactory.GetParser<ModelParserButtonProperties>().Parse( communicationModel.ButtonProperties );
            model.AutoContinueDelayMillis = communicationModel.AutoContinueDelayMillis;
            model.UseAutoContinueDelayMillis = communicationModel.UseAutoContinueDelayMillis;
        }
    }
}
