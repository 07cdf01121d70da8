/*
 * Relays scroll events from a collection element whose native view is a RecyclerView to the owning
 * behavior, as a scroll offset measured in viewport lengths. Attach stores both objects and
 * registers OnScrolled as the element's scroll callback; Destroy unhooks that callback and clears
 * both references. OnScrolled dereferences both fields, so it may only run between Attach and
 * Destroy. CoerceScrollPosition separately converts a dp position to whole pixels.
 */
using System;
using AndroidX.RecyclerView.Widget;
using Galaxie.Core.Page.Behaviour;
using Stingray.UI.Android.API.Utils;
using Stingray.UI.Widget;

namespace SylaTor.Behaviour
{
    /// <summary>
    /// An Android oriented implementation of ICollectionHeaderSynchronizedScrollingBehaviorImpl.
    /// </summary>
    public class CollectionHeaderSynchronizedScrollingBehaviorImpl : ICollectionHeaderSynchronizedScrollingBehaviorImpl
    {
        /// <summary>
        /// The past attached CollectionElement instance.
        /// </summary>
        private ICollectionElement? collectionElementInstance;

        /// <summary>
        /// The behavior owning the Impl instance.
        /// </summary>
        private CollectionHeaderSynchronizedScrollingBehavior? behaviorInstance;

        /// <inheritdoc />
        public void Destroy()
        {
            behaviorInstance = null;
            // The element's callback is cleared before the reference is dropped, so the element
            // stops calling into this instance.
            if (collectionElementInstance != null)
                collectionElementInstance.OnScrolled = null;
            collectionElementInstance = null;
        }

        /// <inheritdoc />
        public void Attach(CollectionHeaderSynchronizedScrollingBehavior behavior, ICollectionElement collectionElement)
        {
            if (behavior == null) throw new ArgumentNullException(nameof(behavior));
            if (collectionElement == null) throw new ArgumentNullException(nameof(collectionElement));

            behaviorInstance = behavior;
            collectionElementInstance = collectionElement;

            // The native type check runs after both fields are assigned, so when it throws both
            // references stay held until Destroy.
            if (collectionElementInstance.NativeElement is not RecyclerView recyclerView)
                throw new InvalidOperationException("This behavior only supports a RecyclerView or derived native" +
                                                    " implementation class for SourceElement.");

            // Registration comes last, so only an element whose native view passed the check gets
            // the callback.
            collectionElementInstance.OnScrolled = OnScrolled;
        }

        /// <inheritdoc />
        public void OnScrolled()
        {
            var recyclerView = collectionElementInstance.NativeElement as RecyclerView;
            // Other layout managers produce no report; subclasses such as GridLayoutManager still
            // match.
            if (recyclerView.GetLayoutManager() is LinearLayoutManager linearLayoutManager)
            {
                var offset = linearLayoutManager.Orientation == LinearLayoutManager.Horizontal 
                    ? recyclerView.ComputeHorizontalScrollOffset() 
                    : recyclerView.ComputeVerticalScrollOffset();
                var extent = linearLayoutManager.Orientation == LinearLayoutManager.Horizontal 
                    ? recyclerView.Width 
                    : recyclerView.Height;

                // The multiplication by 1d forces floating-point division, e.g. offset 1500 px
                // over a 1000 px tall view gives 1.5 rather than the integer 1; a zero extent
                // yields Infinity, or NaN when the offset is also zero.
                var computedOffset = offset * 1d / extent;
                behaviorInstance.OnScrolled(computedOffset);
            }
        }

        /// <inheritdoc />
        public int CoerceScrollPosition(double position)
        {
            // The int cast truncates any fractional pixel toward zero.
            return (int) AndroidUtils.ConvertDpToPixels((float) position);
        }
    }
}
