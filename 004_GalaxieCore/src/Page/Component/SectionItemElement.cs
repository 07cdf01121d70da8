/*
 * Forwards a section item's properties to a native implementation. The constructor asks the
 * factory for a property implementor bound to this element and takes its ISectionItemProperty
 * interface. Every property getter and setter passes straight through to that interface.
 */
using System;
using Stingray.UI.Factory;
using Stingray.UI.Graphic;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Component
{
    public class SectionItemElement : UIElement, ISectionItemElement
    {
        /// <summary>
        /// Protected so subclasses can request other native interfaces from the same implementor,
        /// as the channel item does.
        /// </summary>
        protected ISectionItemPropertyImp ItemImp;
        private ISectionItemProperty item;

        public SectionItemElement()
        {
            ItemImp = PropertyImplementorFactory.Instance.MakeProperty<ISectionItemPropertyImp>(this);
            item = ItemImp.GetNativeInterface<ISectionItemProperty>();
        }

        public Rectangle AnchorSubset => item.AnchorSubset;

        public string BadgeImage
        {
            get => item.BadgeImage;
            set => item.BadgeImage = value;
        }

        public Action ImageAction
        {
            get => item.ImageAction;
            set => item.ImageAction = value;
        }

        public int ImageHeight
        {
            get => item.ImageHeight;
            set => item.ImageHeight = value;
        }

        public string ImageUrl
        {
            get => item.ImageUrl;
            set => item.ImageUrl = value;
        }

        public string Name
        {
            get => item.Name;
            set => item.Name = value;
        }

        public Action NameAction
        {
            get => item.NameAction;
            set => item.NameAction = value;
        }

        /// <summary>
        /// After disposal item is null, so any later property access throws a
        /// NullReferenceException.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ItemImp?.Dispose();
                ItemImp = null;
                item = null;
            }

            base.Dispose(disposing);
        }
    }
}
