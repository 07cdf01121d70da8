/*
 * Releases a platform view that is passed in as a plain object.
 */
namespace Galaxie.Core.Legacy.UIElement;

public interface IViewNativeImpl
{
	void Dispose(object nativeView);
}
