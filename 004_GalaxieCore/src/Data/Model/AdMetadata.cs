/*
 * Pairs where an ad is placed with an optional music subsection, and maps category id strings to
 * those subsections. The class is immutable: both values are set once in the constructor and are
 * read-only afterwards.
 */
using Communication.Galaxie;

namespace Galaxie.Core.Data.Model {
    public class AdMetadata {

        public AdMetadata(AdLocation location, AdSubSection? subSection) {
            Location = location;
            SubSection = subSection;
        }

        public AdLocation Location { get; }

        public AdSubSection? SubSection { get; }

        /// <summary>
        /// Matches the exact category string, so "5" gives Jazz, while "7" or any other unlisted id
        /// gives null, meaning no subsection.
        /// </summary>
        public static AdSubSection? CategoryToSubSection(string categoryId) => categoryId switch {
            "1" => AdSubSection.Rock,
            "2" => AdSubSection.Pop,
            "3" => AdSubSection.Classical,
            "4" => AdSubSection.Country,
            "5" => AdSubSection.Jazz,
            "6" => AdSubSection.Extra,
            "25" => AdSubSection.Decades,
            "26" => AdSubSection.WorldMusic,
            "29" => AdSubSection.Urban,
            "30" => AdSubSection.Dance,
            "33" => AdSubSection.Multicultural,

            _ => null
        };

    }
}
