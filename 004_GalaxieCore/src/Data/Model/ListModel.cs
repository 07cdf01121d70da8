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
        /// Raises a change only when another list is set; the lists are immutable, so a new
        /// content always comes as a new list.
        /// </summary>
        public virtual IImmutableList<T> ItemList
        {
            get => itemList;
            protected set
            {
                if (ReferenceEquals(value, itemList)) { return; }
                itemList = value;
                NotifyPropertyChanged(nameof(ItemList));
            }
        }
    }
}
