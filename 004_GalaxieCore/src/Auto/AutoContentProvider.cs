using System;
using System.Collections.Generic;

namespace Galaxie.Core.Auto
{
    /// <summary>
    /// One entry in the car media browser; MediaID is what comes back when the user picks it.
    /// </summary>
    public class CarItem
    {
        /// <summary>
        ///     Media ID that is associated to the list item.
        /// </summary>
        public string MediaID { get; set; }

        /// <summary>
        ///     Display name of the item.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        ///     Description displayed for the item.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        ///     Image URL to be used for the list item's icon.
        /// </summary>
        public string ImageUrl { get; set; }

        /// <summary>
        ///     The name of the drawable resource to be used for the list item's icon.
        /// </summary>
        public string Icon { get; set; }

        /// <summary>
        ///     Represents the content type of this car item.
        /// </summary>
        public CarItemType Type { get; set; }

        /// <summary>
        ///     Navigation type represents the content of the item.
        /// </summary>
        public CarNavigationType NavigationType { get; set; }
    }

    /// <summary>
    /// Top-level item whose tabs each carry their own sections.
    /// </summary>
    public class TabTemplate : CarItem
    {
        public List<CarTabItem> Tabs { get; } = new List<CarTabItem>();
    }

    public class ListTemplate : CarItem
    {
        /// <summary>
        /// Title and message shown when there are no sections.
        /// </summary>
        public string EmptyListTitle { get; set; }

        public string EmptyListMessage { get; set; }

        public List<CarSectionItem> Sections { get; } = new List<CarSectionItem>();
    }

    public class CarTabItem : CarItem
    {
        public string EmptyListTitle { get; set; }

        public string EmptyListMessage { get; set; }

        public List<CarSectionItem> Sections { get; } = new List<CarSectionItem>();
    }
}
