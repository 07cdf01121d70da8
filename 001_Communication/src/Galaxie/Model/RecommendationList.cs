using System.Collections.Generic;

namespace Communication.Galaxie.Model
{
    /// <summary>
    /// Recommended channels and the criteria shown with them.
    /// </summary>
    public class RecommendationList : DataModel
    {
        public IList<Recommendation> Recommendations { get; set; } = new List<Recommendation>();
        public string CriteriaMessage { get; set; }
        public string CriteriaHighlightCoordinates { get; set; }
    }
}
