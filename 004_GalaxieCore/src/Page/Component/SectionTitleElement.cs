/*
 * Forwards a section header's title, view-more text and view-more flag to a native
 * ISectionTitleProperty. That interface comes from the same implementor type the item elements
 * use. Dispose releases the implementor and clears both references.
 */
using Stingray.UI.Factory;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Component
{
    public class SectionTitleElement : UIElement, ISectionTitleElement
    {
        protected ISectionItemPropertyImp Imp;
        private ISectionTitleProperty item;

        public SectionTitleElement()
        {
            Imp = PropertyImplementorFactory.Instance.MakeProperty<ISectionItemPropertyImp>(this);
            item = Imp.GetNativeInterface<ISectionTitleProperty>();
        }

        public bool ShowViewMore
        {
            get => item.ShowViewMore;
            set => item.ShowViewMore = value;
        }

        public string Title
        {
            get => item.Title;
            set => item.Title = value;
        }

        public string ViewMore
        {
            get => item.ViewMore;
            set => item.ViewMore = value;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // After this, the property accessors dereference a null item and throw.
                Imp?.Dispose();
                Imp = null;
                item = null;
            }

            base.Dispose(disposing);
        }
    }
}
