/*
 * Platform hooks for page headers. An implementation attaches a synchronized scrolling behaviour
 * to a collection element and coerces a double scroll position to an int. A factory builds header
 * and highlight elements and switches their styles.
 */
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Behaviour;

public interface ICollectionHeaderSynchronizedScrollingBehaviorImpl
{
	void Attach(CollectionHeaderSynchronizedScrollingBehavior behavior, ICollectionElement collectionElement);

	int CoerceScrollPosition(double position);

	void Destroy();
}
public interface IHeaderElementFactory
{
	void ApplyHighlightedStyle(IUIElement headerElement);

	void ApplyNormalHeaderStyle(IUIElement headerElement);

	IUIElement CreateHeaderElement(string header);

	IUIElement CreateHighlightDecorationElement();
}
public enum ProviderLoaderMode
{
	Undefined,
	ForceProvider,
	AccountProvider
}
