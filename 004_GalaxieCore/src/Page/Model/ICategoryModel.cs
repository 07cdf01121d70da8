/*
 * Contract for a model that carries a settable category identifier string.
 */
namespace Galaxie.Core.Page.Model
{
	public interface ICategoryModel
	{
		string CategoryId { get; set; }
	}
}
