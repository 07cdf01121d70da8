namespace Galaxie.Core.Page.Model.Player
{
    public partial class PlayerTuner
    {
        /// <summary>
        /// Names used in the smart tuner page event: the page it is logged under and the key of
        /// the 1-based channel position.
        /// </summary>
        private const string eventLogHomeScreenPage = "HomeScreen";

        private const string eventDataPosition = "position";
    }
}
