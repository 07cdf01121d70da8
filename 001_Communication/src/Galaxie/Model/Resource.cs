using System.Collections.Generic;

namespace Communication.Galaxie.Model
{
    /// <summary>
    /// A versioned set of images.
    /// </summary>
    public class Resource : DataModel
    {
        public string Id { get; set; }
        public string Version { get; set; }
        public IList<Image> Images { get; set; } = new List<Image>();
    }
}
