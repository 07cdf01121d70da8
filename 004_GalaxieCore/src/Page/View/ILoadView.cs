/*
 * View contract with a single call that shows or hides its loader.
 */
namespace Galaxie.Core.Page.View
{
	public interface ILoadView
	{
		void ChangeLoaderVisibility(bool visible);
	}
}
