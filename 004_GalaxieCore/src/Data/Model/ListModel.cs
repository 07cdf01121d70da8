using System.Collections.Immutable;
using Stingray.UI.Threading;

namespace Galaxie.Core.Data.Model
{
    /// <summary>
    /// A loadable, retryable model that exposes a list of items to a list view.
    /// </summary>
    public abstract class ListModel<T> : RetryModel
    {
        private IImmutableList<T> itemList;

        protected ListModel(IUIThreadQueue uiThread) : base(uiThread)
        {
        }

        /// <summary>
        /// Called with the list just replaced, so a model can release what its items hold. The
        /// base keeps them.
        /// </summary>
        protected virtual void ClearListBinding(IImmutableList<T> oldList)
        {
        }

        /// <summary>
        /// Raises a change only when another list is set; the lists are immutable, so a new
        /// content always comes as a new list.
        /// </summary>
        public virtual IImmutableList<T> ItemList
        {
            get => itemList;
            protected set
            {
                if (ReferenceEquals(value, itemList)) { return; }
                var oldList = itemList;
                itemList = value;
                NotifyPropertyChanged(nameof(ItemList));
                // Released after the views have moved to the new list.
                ClearListBinding(oldList);
            }
        }
    }
}
