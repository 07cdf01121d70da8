/*
 * Channel category that holds its channels through the DataCollectionModelExtension<Channel> base.
 * Each field raises a change notice only when its value changes. The explicit StorableType marks
 * it as a category for the data storage.
 */
using System.Collections.Generic;
using Communication.Galaxie;

namespace Galaxie.Core.Data.Model
{
    /// <summary>
    /// A category of channels (genre, exclusivities, pseudo genre), cached by id; Kind tells which.
    /// </summary>
    public class Category : DataCollectionModelExtension<Channel>, IStorable
    {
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

        private string kind;
        public string Kind
        {
            get => kind;
            internal set
            {
                if (value == kind) { return; }
                kind = value;
                NotifyPropertyChanged();
            }
        }

        private ImageResource icons;
        public ImageResource Icons
        {
            get => icons;
            internal set
            {
                // Equals is used because ImageResource is an object that may be null; replacing it
                // with a different instance raises a notice even when the images look the same.
                if (Equals(value, icons)) { return; }
                icons = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Kind string constant for categories; the Kind property is a separate per-instance value
        /// and is not set from this constant in this class.
        /// </summary>
        public const string KIND = "Category";

        StorableType IStorable.StorableType => StorableType.Category;
    }
}
