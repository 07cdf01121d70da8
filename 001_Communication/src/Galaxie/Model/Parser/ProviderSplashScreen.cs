/*
 * Converts a protobuf splash screen and returns null for a null message. Beside each frequency and
 * delay value it derives a flag saying whether that value is in use.
 */
using com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Model.Parser
{
    internal class ProviderSplashScreen
    {
        public virtual global::Communication.Galaxie.Model.ProviderSplashScreen Parse(GSplashScreen proto)
        {
            if (proto == null)
            {
                return null;
            }
            return new global::Communication.Galaxie.Model.ProviderSplashScreen()
            {
                // Frequencies count as in use only when above zero: 24 hours sets
                // UseFrequencyHours true, and 0 sets it false. The close delay instead counts as
                // used whenever it was specified, even as zero.
                FrequencyHours = proto.appearance_frequency_hours,
                UseFrequencyHours = proto.appearance_frequency_hours > 0,
                FrequencyTimesAppOpened = proto.appearance_frequency_nb_times_app_opened,
                UseFrequencyTimesAppOpened = proto.appearance_frequency_nb_times_app_opened > 0,
                SplashScreenImage = new Image().Parse(proto.img),
                ButtonProperties = new ButtonProperties().Parse(proto.buttonProperties),
                AutoContinueDelayMillis = proto.automatic_close_time_millis,
                UseAutoContinueDelayMillis = proto.automatic_close_time_millisSpecified
            };
        }
    }
}
