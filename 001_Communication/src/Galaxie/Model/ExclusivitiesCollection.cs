using System.Collections.Generic;

namespace Communication.Galaxie.Model
{
    /// <summary>
    /// A list of exclusivities.
    /// </summary>
    public class ExclusivitiesCollection : DataModel
    {
        public IList<Exclusivities> ExclusivitiesCol { get; set; } = new List<Exclusivities>();
    }
}
