
/*
 * A collection of Recommendation items carrying two optional criteria strings.
 */
namespace Galaxie.Core.Data.Model;

public class RecommendationList : DataCollectionModelExtension<Recommendation>
{
	public string? CriteriaHighlightCoordinates { get; set; }

	public string? CriteriaMessage { get; set; }
}
