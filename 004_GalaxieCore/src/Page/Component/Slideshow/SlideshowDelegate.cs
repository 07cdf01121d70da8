using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using System;
using System.Collections.Generic;

namespace Galaxie.Core.Page.Component.Slideshow
{
    /// <summary>
    /// Represents a delegate for the Slideshow component, responsible for managing item layout, item count, and item updates.
    /// Implements the ICollectionDelegate interface.
    /// </summary>
    public class SlideshowDelegate : ICollectionDelegate, IDisposable
    {
        /// <summary>
        /// Gets or sets the list of image URLs.
        /// </summary>
        public List<string> Images { get; set; }

        /// <summary>
        /// Gets the number of items in the collection.
        /// </summary>
        public virtual int Count => Images?.Count ?? 0;

        /// <summary>
        /// Gets the ID of the item at the specified position.
        /// </summary>
        /// <param name="position">The position of the item.</param>
        /// <returns>The ID of the item.</returns>
        public int GetItemId(int position)
        {
            // Equal URLs give equal ids, so repeated images in the list share an id.
            return Images[position].GetHashCode();
        }

        /// <summary>
        /// Gets the layout parameters for the item view at the specified item view type.
        /// </summary>
        /// <param name="itemViewType">The item view type.</param>
        /// <returns>The layout parameters for the item view.</returns>
        public CollectionItemLayoutParams GetItemLayoutParams(int itemViewType)
        {
            // Both axes expand so each slide fills the whole collection area.
            return new CollectionItemLayoutParams
            {
                HeightMode = SizeMode.Expand,
                WidthMode = SizeMode.Expand
            };
        }

        /// <summary>
        /// Gets the item view type for the item at the specified position.
        /// </summary>
        /// <param name="position">The position of the item.</param>
        /// <returns>The item view type.</returns>
        public int GetItemViewType(int position)
        {
            // Every slide uses the one layout, matching ItemViewTypeCount of 1, so any created
            // view can serve any position.
            return 0;
        }

        /// <summary>
        /// Gets the view for the specified item view type.
        /// </summary>
        /// <param name="itemViewType">The item view type.</param>
        /// <returns>The view for the specified item view type.</returns>
        public IUIElement GetView(int itemViewType)
        {
            var slideshowItemView = new SlideshowItemView
            {
                WidthMode = SizeMode.Expand,
                HeightMode = SizeMode.Expand
            };

            // The view is built once here; UpdateView then only swaps the picture, so a reused
            // view keeps its structure for any position.
            slideshowItemView.CreateView();

            return slideshowItemView;
        }

        /// <summary>
        /// Updates the view with the specified view, item view type, and position.
        /// </summary>
        /// <param name="view">The view to update.</param>
        /// <param name="itemViewType">The item view type.</param>
        /// <param name="position">The position of the item.</param>
        public void UpdateView(IUIElement view, int itemViewType, int position)
        {
            ((SlideshowItemView)view).ImageElement.Image = !string.IsNullOrEmpty(Images[position]) ? Image.FromUrl(Images[position]) : null;
        }

        /// <summary>
        /// Gets the number of different item view types.
        /// </summary>
        public int ItemViewTypeCount { get; } = 1;

        /// <summary>
        /// Releases the resources used by the SlideshowDelegate instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Once disposed, the finalizer has nothing left to do, so it is skipped.
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Subclasses override this to release their resources; when disposing is false the call
        /// comes from the finalizer, and other managed objects should not be touched.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// Finalizes the SlideshowDelegate instance.
        /// </summary>
        ~SlideshowDelegate()
        {
            // The finalizer path passes false.
            Dispose(false);
        }
    }
}
