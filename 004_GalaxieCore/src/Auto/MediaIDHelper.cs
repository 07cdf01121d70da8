using System;
using Communication.Galaxie;
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Auto
{
    /// <summary>
    /// Builds and reads the media IDs of the car browse tree. A browse ID is a path of levels
    /// joined by '/', such as "explore/category/tag"; the first level is the root (a tab), the
    /// second the category, the third the tag. A playable ID adds '|' and the music ID to the path
    /// it was listed under, such as "explore/category/tag|channelId".
    /// </summary>
    public static class MediaIDHelper
    {
        private const char CATEGORY_SEPARATOR = '/';
        private const char LEAF_SEPARATOR = '|';

        public static string CreateBrowseCategoryMediaID(string parentMediaID, string categoryId)
        {
            return parentMediaID + CATEGORY_SEPARATOR + categoryId;
        }

        public static string CreateMusicMediaID(string parentMediaID, string musicId)
        {
            return parentMediaID + LEAF_SEPARATOR + musicId;
        }

        /// <summary>
        /// The levels of the browse path, without the music ID; an empty array for a null ID.
        /// </summary>
        public static string[] GetHierarchy(string mediaID)
        {
            if (mediaID == null)
            {
                return Array.Empty<string>();
            }

            int leafIndex = mediaID.IndexOf(LEAF_SEPARATOR);
            string path = leafIndex >= 0 ? mediaID.Substring(0, leafIndex) : mediaID;
            return path.Split(CATEGORY_SEPARATOR);
        }

        public static string ExtractRootId(string mediaID)
        {
            var hierarchy = GetHierarchy(mediaID);
            return hierarchy.Length > 0 ? hierarchy[0] : null;
        }

        /// <summary>
        /// The second level of the path, or null when the ID stops at the root.
        /// </summary>
        public static string ExtractCategoryId(string mediaID)
        {
            var hierarchy = GetHierarchy(mediaID);
            return hierarchy.Length > 1 ? hierarchy[1] : null;
        }

        /// <summary>
        /// The third level of the path, or null when the ID stops at the category.
        /// </summary>
        public static string ExtractTagId(string mediaID)
        {
            var hierarchy = GetHierarchy(mediaID);
            return hierarchy.Length > 2 ? hierarchy[2] : null;
        }

        /// <summary>
        /// The music ID after '|', or null for a browse ID.
        /// </summary>
        public static string ExtractMusicIDFromMediaID(string mediaID)
        {
            int leafIndex = mediaID?.IndexOf(LEAF_SEPARATOR) ?? -1;
            return leafIndex >= 0 ? mediaID.Substring(leafIndex + 1) : null;
        }

        /// <summary>
        /// True when the last level repeats the one before it: the ID then stands for the parent
        /// tag itself rather than for one of its children.
        /// </summary>
        public static bool SameAsParent(string mediaID)
        {
            var hierarchy = GetHierarchy(mediaID);
            return hierarchy.Length > 1 && hierarchy[hierarchy.Length - 1] == hierarchy[hierarchy.Length - 2];
        }

        public static string GetIconUrlFromChannel(Channel channel)
        {
            ImageData image = null;
            channel?.Icons?.Images.TryGetValue(DataOption.ChannelIconLarge, out image);
            return image?.Uri?.AbsoluteUri;
        }

        public static string GetIconUrlFromFilterCategory(ChannelFilterCategory category)
        {
            ImageData image = null;
            category?.Images?.TryGetValue(DataOption.VibeCategoryIconLarge, out image);
            return image?.Uri?.AbsoluteUri;
        }
    }
}
