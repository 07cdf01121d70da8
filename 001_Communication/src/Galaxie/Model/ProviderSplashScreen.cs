namespace Communication.Galaxie.Model
{
    /// <summary>
    /// The splash screen of a provider and how often it shows.
    /// </summary>
    public class ProviderSplashScreen : DataModel
    {
        public Image SplashScreenImage { get; set; }
        public ButtonProperties ButtonProperties { get; set; }
        public int FrequencyHours { get; set; }
        public bool UseFrequencyHours { get; set; }
        public int FrequencyTimesAppOpened { get; set; }
        public bool UseFrequencyTimesAppOpened { get; set; }
        public int AutoContinueDelayMillis { get; set; }
        public bool UseAutoContinueDelayMillis { get; set; }
    }
}
