/*
 * A car item that groups child car items under a header.
 */
using System.Collections.Generic;

namespace Galaxie.Core.Auto
{
    public class CarSectionItem : CarItem
    {
        public string HeaderName { get; set; }
        /// <summary>
        /// Starts empty and cannot be replaced; callers add children to it.
        /// </summary>
        public List<CarItem> Items { get; } = new List<CarItem>();
    }
}
