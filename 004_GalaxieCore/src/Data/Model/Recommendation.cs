
/*
 * A single Channel reference held as a data-model item.
 */
namespace Galaxie.Core.Data.Model;

public class Recommendation : DataModelExtension
{
	public Channel Channel { get; set; }
}
