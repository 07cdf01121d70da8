using System.Collections.Generic;

namespace Communication.Galaxie.Model
{
    /// <summary>
    /// A list of genres.
    /// </summary>
    public class GenreCollection : DataModel
    {
        public IList<Genre> Genres { get; set; } = new List<Genre>();
    }
}
