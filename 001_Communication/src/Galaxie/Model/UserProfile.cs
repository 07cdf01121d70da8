/*
 * Holds one profile of an account: its version, name, log-on sources, settings as string pairs and
 * favourites summary. Both collections start empty.
 */
using System.Collections.Generic;

namespace Communication.Galaxie.Model
{
    /// <summary>
    /// A profile of an account.
    /// </summary>
    public class UserProfile : DataModel
    {
        public ProfileVersion ProfileVersion { get; set; }
        public string Name { get; set; }
        public IList<LogOnType> LogOnSources { get; set; } = new List<LogOnType>();
        public IDictionary<string, string> UserSettings { get; set; } = new Dictionary<string, string>();
        public FavoritesSummary FavoritesSummary { get; set; }
    }
}
