/*
 * Holds a section item's native property element, hands out its native element cast to a requested
 * type, and drops the reference on dispose.
 */
using Galaxie.Core.Page.Component;
using Stingray.UI.Property.Interface;
using Stingray.UI.Property.Interface.Implementor;
using System;

namespace SylaTor.viewcomponents
{
    public class SectionItemImp : ISectionItemPropertyImp
    {
        public INativeProperty Element { get; set; }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public T GetNativeInterface<T>() where T : class
        {
            // The cast goes through object, so a mismatched T throws InvalidCastException.
            return (T)(object)Element.NativeElement;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Element = null;
            }
        }
    }
}
