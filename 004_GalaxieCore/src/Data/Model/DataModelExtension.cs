using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Communication.Galaxie;

namespace Galaxie.Core.Data.Model
{
    /// <summary>
    /// Base of the core data models: raises PropertyChanged for its setters. While EditMode is on
    /// (a parser refilling a cached instance) the changes are held and raised once EditMode goes off.
    /// </summary>
    public abstract class DataModelExtension : INotifyPropertyChanged
    {
        private readonly List<string> pendingChanges = new List<string>();
        private bool editMode;

        public event PropertyChangedEventHandler PropertyChanged;

        internal bool EditMode
        {
            get => editMode;
            set
            {
                if (editMode == value) { return; }
                editMode = value;
                if (!editMode)
                {
                    string[] changes;
                    lock (pendingChanges)
                    {
                        changes = pendingChanges.ToArray();
                        pendingChanges.Clear();
                    }
                    foreach (var propertyName in changes)
                    {
                        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
                    }
                }
            }
        }

        /// <summary>
        /// True when every field named by the data options is already loaded. The base model has
        /// no such field.
        /// </summary>
        internal virtual bool IsUpToDate(IEnumerable<DataOption> dataOptions)
        {
            return true;
        }

        /// <summary>
        /// Raises the change of a model this one wraps as its own.
        /// </summary>
        protected void ForwardNotifyPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(e.PropertyName);
        }

        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = null)
        {
            if (editMode)
            {
                lock (pendingChanges)
                {
                    if (!pendingChanges.Contains(propertyName))
                        pendingChanges.Add(propertyName);
                }
                return;
            }
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// A data model that holds an immutable list of other models.
    /// </summary>
    public abstract class DataCollectionModelExtension<T> : DataModelExtension
    {
        private IImmutableList<T> collection = ImmutableList<T>.Empty;

        public virtual IImmutableList<T> Collection
        {
            get => collection;
            set
            {
                if (ReferenceEquals(value, collection)) { return; }
                collection = value;
                NotifyPropertyChanged(nameof(Collection));
            }
        }

        /// <summary>
        /// Swaps in the given items; false when they are the same as the current ones.
        /// </summary>
        internal bool ReplaceCollection(IList<T> items)
        {
            if (collection != null && collection.SequenceEqual(items))
                return false;
            Collection = items.ToImmutableList();
            return true;
        }
    }
}
