/*
 * A borderless, square-cornered element 50 units high, centered vertically, with no horizontal
 * gravity and a left margin of 15.
 */
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Component
{
	public class AirplayElement : UIElement
	{
		public AirplayElement() : base()
		{
			CornerRadius = 0f;
			BorderWidth = 0;
			Height = 50;
			HorizontalLayoutGravity = Stingray.UI.Property.Interface.LayoutGravity.None;
			VerticalLayoutGravity = Stingray.UI.Property.Interface.LayoutGravity.Center;
			MarginLeft = 15;
		}
	}
}
