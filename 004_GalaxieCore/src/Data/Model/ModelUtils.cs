using Communication.Galaxie;
using Galaxie.Core.Page;
using Stingray.UI.Widget;

namespace Galaxie.Core.Data.Model
{
    /// <summary>
    /// Helpers over model fields: the highlighted part of a name from its highlight coordinates
    /// ("start,end", as sent by the server for search and recommendation texts), and the badge
    /// image of a channel type.
    /// </summary>
    public static class ModelUtils
    {
        /// <summary>
        /// "17,21" gives the range from 17 to 21. Missing or unreadable coordinates give an empty
        /// range at 0.
        /// </summary>
        public static Range ExtractHighlightedRange(string highlightCoordinates)
        {
            if (!string.IsNullOrEmpty(highlightCoordinates))
            {
                var parts = highlightCoordinates.Split(',');
                if (parts.Length >= 2
                    && int.TryParse(parts[0].Trim(), out var start)
                    && int.TryParse(parts[1].Trim(), out var end)
                    && start >= 0 && end >= start)
                {
                    return new Range(start, end - start);
                }
            }
            return new Range(0, 0);
        }

        /// <summary>
        /// The highlighted part of the text; empty when there is none or it falls outside the text.
        /// </summary>
        public static string ExtractHighlightedName(string text, string highlightCoordinates)
        {
            if (string.IsNullOrEmpty(text))
                return string.Empty;
            var range = ExtractHighlightedRange(highlightCoordinates);
            if (range.Length == 0 || range.End > text.Length)
                return string.Empty;
            return text.Substring(range.Location, range.Length);
        }

        public static string GetChannelTypeImage(ChannelType channelType)
        {
            switch (channelType)
            {
                case ChannelType.Premium:
                    return Images.BadgePremium;
                case ChannelType.Specialized:
                    return Images.BadgeSpecialized;
                default:
                    return Images.BadgeStandard;
            }
        }
    }
}
