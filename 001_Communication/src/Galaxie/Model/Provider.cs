/*
 * Holds what the backend says about one music provider: identity, counts, log-on address and
 * modes, images, offers, splash screen and service flags. Every collection starts empty, so
 * readers can iterate it without a null check unless a caller sets it to null.
 */
using System.Collections.Generic;

namespace Communication.Galaxie.Model
{
    /// <summary>
    /// A music provider (operator) and how to log on through it.
    /// </summary>
    public class Provider : DataModel
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public int GenreCount { get; set; }
        public int ChannelCount { get; set; }
        public string LogOnUrl { get; set; }
        public string RedirectTokenName { get; set; }
        /// <summary>
        /// Logos and backgrounds are keyed by data option, so at most one image is kept per option.
        /// </summary>
        public IDictionary<DataOption, Image> Logos { get; set; } = new Dictionary<DataOption, Image>();
        public IDictionary<DataOption, Image> Backgrounds { get; set; } = new Dictionary<DataOption, Image>();
        /// <summary>
        /// Offers are likewise keyed by data option, one offer per option.
        /// </summary>
        public IDictionary<DataOption, PreAuthorizedOffer> PreauthorizedOffersWithDetails { get; set; } = new Dictionary<DataOption, PreAuthorizedOffer>();
        public bool ServiceAvailable { get; set; }
        public System.DateTime ServiceStartDate { get; set; }
        public bool Visible { get; set; }
        public IList<string> Languages { get; set; } = new List<string>();
        public IList<LogOnMode> LogOnModes { get; set; } = new List<LogOnMode>();
        public bool IsCyrodor { get; set; }
        public bool CyrodorAccountRequired { get; set; }
        public bool AllowVIPUpgrade { get; set; }
        public string WatermarkAuthenticationMessage { get; set; }
        public bool CanSelectOtherProvider { get; set; }
        public ProviderSplashScreen SplashScreen { get; set; }
        public bool AuthorizeLaterEnabled { get; set; }
    }
}
