/*
 * Builds a standard home section: a title stacked above one horizontally scrolling collection of
 * items. CreateView creates both children. The collection's delegate is disposed along with the
 * view.
 */
using Stingray.UI.Widget.Style;
using Galaxie.Core.Page.Component;
using Galaxie.Core.Constant.UI;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.View.HomeSectionViews {
public class HomeSectionView : UIElementStackContainer, ISectionView
{
    /// <summary>
    /// Added on top of the home padding so that the title and the collection start at matching
    /// insets.
    /// </summary>
    const int SMALL_PADDING = 5;

    public int Position { get; set; }

    public ICollectionElement SectionCollection { get; private set; }
    public ISectionTitleElement SectionTitle { get; private set; }

    public void CreateView()
    {
        SectionTitle = new SectionTitleElement
        {
            WidthMode = SizeMode.PARENT, 
            Height = Dimensions.SECTION_TEXT_HEIGHT, 
            PaddingTop = 10,
            PaddingLeft = Dimensions.GetHomePaddingItems() + SMALL_PADDING,
            PaddingRight = 15
        };
        AddChild(SectionTitle);

        SectionCollection = new CollectionElement
        {
            WidthMode = SizeMode.PARENT, 
            Height = Dimensions.GetHomeSectionItemHeight(), 
            CollectionType = CollectionType.LINEAR_HORIZONTAL,
            InitialPrefetchItemCount = 4,
            PaddingLeft = Dimensions.GetHomePaddingItems() / 2 + SMALL_PADDING,
            PaddingRight = Dimensions.GetHomePaddingItems() / 2 + SMALL_PADDING,
            ScrollDecelerationRate = ScrollDecelerationRate.SLOW,
            VerticalLayoutGravity = LayoutGravity.END
        };
        AddChild(SectionCollection);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // Only the delegate is disposed here. The collection element itself is left to the
            // base container.
            SectionCollection?.CollectionDelegate?.Dispose();
        }
        base.Dispose(disposing);
    }
}
}
