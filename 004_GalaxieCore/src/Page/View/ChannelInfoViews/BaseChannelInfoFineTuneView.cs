/*
 * Builds a full-size vertical scroll area holding a stack container that wraps its height, so rows
 * that subclasses add to StackView stack top to bottom and scroll once they outgrow the view.
 * CreateUIElements must run before CreateSeparator or any other use of StackView, because that
 * property is assigned only there and is dereferenced with the null-forgiving operator.
 * ApplyConstraints lays out one list row inside its own ConstraintContainer.
 */
using System.Collections.Generic;
using Stingray.UI.Core.API.Service;
using Stingray.UI.Widget;
using UIElementContainer = Stingray.UI.Widget.UIElementContainer;
using Color = Stingray.UI.Graphic.Color;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Features;
using Stingray.UI.Widget.Style.Interface;
using Stingray.UI.Property.Interface;
using Font = Stingray.UI.Graphic.Font;

namespace Galaxie.Core.Page.View.ChannelInfoViews;

public class BaseChannelInfoFineTuneView : BaseView
{
    protected IUIElementContainer? StackView { get; set; }

    protected IList<IConstraintContainerElement> ListElementContainers { get; } = new List<IConstraintContainerElement>();

    /// <summary>
    /// Clones the container's current constraints, so the row's children must already be added to
    /// it. The name and description form a vertical chain anchored top and bottom. Both texts are
    /// pinned left and the image right, all with zero margin, and the result is written back to the
    /// container.
    /// </summary>
    protected void ApplyConstraints(ConstraintContainer container, IImageElement imageElement, ChainElement chain, TextElement listElementName, TextElement listElementDescription)
    {
        SCConstraintSet constraints = new SCConstraintSet();
        constraints.Clone(container);
        constraints.ConstrainWidth(imageElement, -1);
        constraints.ConstrainHeight(chain, -1);
        
        constraints.Connect(chain, ConstraintSide.TOP, null, ConstraintSide.TOP, 0);
        constraints.Connect(chain, ConstraintSide.BOTTOM, null, ConstraintSide.BOTTOM, 0);
        constraints.CreateChain(chain, new IUIElement[] {listElementName, listElementDescription}, null);
        
        constraints.Connect(listElementName, ConstraintSide.LEFT, null, ConstraintSide.LEFT, 0);
        
        constraints.Connect(listElementDescription, ConstraintSide.LEFT, null, ConstraintSide.LEFT, 0);
        
        constraints.Connect(imageElement, ConstraintSide.RIGHT, null, ConstraintSide.RIGHT, 0);

        
        constraints.ApplyTo(container);
    }



    /// <summary>
    /// Appends a full-width, 2-unit-high dark gray bar to the stack; each call adds a new element.
    /// </summary>
    protected void CreateSeparator()
    {
        this.StackView!.AddChild(new UIElement
                                    {
                                        WidthMode = SizeMode.Match,
                                        Height = 2,
                                        BackgroundColor = Colors.GrayDark4D
                                    }
        );
    }

    protected override void CreateUIElements()
    {
        VerticalScrollElement scrollElement = new VerticalScrollElement
                                              {
                                                  WidthMode = SizeMode.Match,
                                                  HeightMode = SizeMode.Match
                                              };
        this.View!.AddChild(scrollElement);

        this.StackView = new UIElementStackContainer
                         {
                             HeightMode = SizeMode.Wrap,
                             WidthMode = SizeMode.Match
                         };

        scrollElement.AddChild(this.StackView);
    }
}
