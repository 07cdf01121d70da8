/*
 * Contract for home section views that carry a settable integer position.
 */
namespace Galaxie.Core.Page.View.HomeSectionViews
{
    public interface ISectionView
    {
        int Position { get; set; }
    }
}
