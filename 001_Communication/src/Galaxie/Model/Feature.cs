using System.Collections.Generic;

namespace Communication.Galaxie.Model
{
    /// <summary>
    /// A feature the server turns on, with its settings.
    /// </summary>
    public class Feature : DataModel
    {
        public string Name { get; set; }
        public IDictionary<string, string> MapEntry { get; set; } = new Dictionary<string, string>();
    }
}
