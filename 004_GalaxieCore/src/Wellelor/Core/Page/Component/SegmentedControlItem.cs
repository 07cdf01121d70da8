/*
 * Plain data holder for one segmented-control entry: two text properties, an enabled flag and an
 * action.
 */
using System;

namespace Galaxie.Core.Page.Component
{
    public class SegmentedControlItem
    {
        public string Description { get; set; }
        /// <summary>
        /// Starts true, so a new item is enabled unless this is set to false.
        /// </summary>
        public bool Enabled { get; set; } = true;
        public Action OnSelectedAction { get; set; }
        public string Title { get; set; }
    }
}
