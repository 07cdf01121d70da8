/*
 * Builds a home section with a title above a multi-line stack of items, laid out with constraints
 * rather than stacking. CreateView creates both children, adds them, and then pins them in place
 * with a constraint set. A delegate assigned from outside through SectionDelegate is owned by this
 * view and is disposed along with it.
 */
using System.Linq.Expressions;
using Galaxie.Core.Page.Component;
using Galaxie.Core.Constant;
using Galaxie.Core.Page.Delegate;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Galaxie.Core.Constant.UI;

namespace Galaxie.Core.Page.View.HomeSectionViews {
public class BusinessHomeSectionView : ConstraintContainer
{
    public BusinessHomeSectionBaseDelegate SectionDelegate { get; set; }
    public IMultilineStackElement SectionStack { get; private set; }
    public ISectionTitleElement SectionTitle { get; private set; }

    public void CreateView()
    {
        SectionTitle = new SectionTitleElement
        {
            WidthMode = SizeMode.PARENT, 
            Height = Dimensions.SECTION_TEXT_HEIGHT, 
            PaddingTop = 10,
            PaddingLeft = Dimensions.GetNsHomePaddingItems(),
            PaddingRight = 15
        };
        AddChild(SectionTitle);

        // Lines caps the stack at CoreUIConstants.BUSINESS_HOME_PAGE_LINE_COUNT rows. Both side
        // paddings and the spacing between items use the same home padding value.
        SectionStack = new MultilineStackElement
        {
            WidthMode = SizeMode.PARENT, 
            HeightMode = SizeMode.WRAP,
            PaddingLeft = Dimensions.GetNsHomePaddingItems(),
            PaddingRight = Dimensions.GetNsHomePaddingItems(),
            Lines = CoreUIConstants.BUSINESS_HOME_PAGE_LINE_COUNT,
            InteritemSpacing = Dimensions.GetNsHomePaddingItems()
        };
        AddChild(SectionStack);

        var constraintSet = new SCConstraintSet();
        // Clone copies the container's current layout, which includes the two children just added,
        // so both AddChild calls must come before this line.
        constraintSet.Clone(this);
        
        // A null target pins the title's top to the container's own top. The next line then hangs
        // the stack directly below the title.
        constraintSet.Connect(SectionTitle, ConstraintSide.TOP, null, ConstraintSide.TOP);
        constraintSet.Connect(SectionStack, ConstraintSide.TOP, SectionTitle, ConstraintSide.BOTTOM);
        constraintSet.ApplyTo(this);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // The stack and the delegate are disposed before the base container, so they are
            // released while the container still exists.
            SectionStack?.Dispose();
            SectionDelegate?.Dispose();
        }
        
        base.Dispose(disposing);
    }
}
}
