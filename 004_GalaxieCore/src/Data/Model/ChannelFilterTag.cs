/*
 * A filter tag node carrying display fields, its parent's id and name, an image and an expanded
 * flag. Children sit in a private list that assembly code fills through GetChildren, while other
 * code sees it only as a read-only list. Adding or removing children raises no change notice; only
 * the field setters notify.
 */
using System.Collections.Generic;

namespace Galaxie.Core.Data.Model
{
    /// <summary>
    /// A channel filter tag (vibe); tags form a tree through their children.
    /// </summary>
    public class ChannelFilterTag : DataModelExtension
    {
        private string name;
        public string Name
        {
            get => name;
            internal set
            {
                if (value == name) { return; }
                name = value;
                NotifyPropertyChanged();
            }
        }

        private string nameHighlightCoordinates;
        public string NameHighlightCoordinates
        {
            get => nameHighlightCoordinates;
            internal set
            {
                if (value == nameHighlightCoordinates) { return; }
                nameHighlightCoordinates = value;
                NotifyPropertyChanged();
            }
        }

        private string id;
        public string Id
        {
            get => id;
            internal set
            {
                if (value == id) { return; }
                id = value;
                NotifyPropertyChanged();
            }
        }

        private string parentId;
        /// <summary>
        /// Set from assembly code like the other fields; it holds the Id of the tag this one sits
        /// under.
        /// </summary>
        public string ParentId
        {
            get => parentId;
            internal set
            {
                if (value == parentId) { return; }
                parentId = value;
                NotifyPropertyChanged();
            }
        }

        private ImageData imageData;
        public ImageData ImageData
        {
            get => imageData;
            internal set
            {
                if (Equals(value, imageData)) { return; }
                imageData = value;
                NotifyPropertyChanged();
            }
        }

        private string parentName;
        public string ParentName
        {
            get => parentName;
            internal set
            {
                if (value == parentName) { return; }
                parentName = value;
                NotifyPropertyChanged();
            }
        }

        private bool isExpanded;
        /// <summary>
        /// Whether the tag's children are shown under it.
        /// </summary>
        public bool IsExpanded
        {
            get => isExpanded;
            // Public setter so views or a tag manager can flip the state; like the other fields,
            // it notifies only on a real change.
            set
            {
                if (value == isExpanded) { return; }
                isExpanded = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Readonly, so the list instance is never replaced; Children and GetChildren always return
        /// this same object.
        /// </summary>
        private readonly List<ChannelFilterTag> children = new List<ChannelFilterTag>();

        /// <summary>
        /// A read-only view of the live list, so callers see children added later without being
        /// notified.
        /// </summary>
        public IReadOnlyList<ChannelFilterTag> Children => children;

        public bool HasChildren()
        {
            return children.Count > 0;
        }

        /// <summary>
        /// Hands out the mutable list itself, so internal code can add or remove children in place;
        /// such changes raise no PropertyChanged notice.
        /// </summary>
        internal List<ChannelFilterTag> GetChildren()
        {
            return children;
        }
    }
}
