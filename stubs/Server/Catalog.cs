// Stands in for the backend's music catalog: genres, channels, songs, home pages, operators,
// contact-us categories, legal texts, seed users and feature flags, read from the JSON files under Data/.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace Server
{
    public class SongData
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public string Artist { get; set; }
        public string ArtistId { get; set; }
        public string Album { get; set; }
        public string AlbumId { get; set; }
        public int Duration { get; set; }
        public string Link { get; set; }
    }

    public class GenreData
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string VibeCode { get; set; }
        public string Image { get; set; }
    }

    public class ChannelData
    {
        public string Id { get; set; }
        public int Number { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string GenreId { get; set; }
        public string Image { get; set; }
        public List<string> Lists { get; set; } = new List<string>();
        public List<string> Songs { get; set; } = new List<string>();
        /// <summary>The exclusive offer the channel belongs to (GetExclusivities), if any.</summary>
        public string Exclusivity { get; set; }
        /// <summary>Fine-tune categories of a meta channel (none for a plain channel).</summary>
        public List<MetaCategoryData> Meta { get; set; } = new List<MetaCategoryData>();
    }

    public class MetaCategoryData
    {
        public string Id { get; set; }
        public string Label { get; set; }
        public List<MetaOptionData> Options { get; set; } = new List<MetaOptionData>();
        /// <summary>The option selected until a profile chooses another.</summary>
        public int Default { get; set; }
    }

    public class MetaOptionData
    {
        public int Id { get; set; }
        public string Label { get; set; }
        public string Description { get; set; }
    }

    public class PageItemData
    {
        public string Id { get; set; }
        public string Label { get; set; }
        public string SubLabel { get; set; }
        public string Url { get; set; }
        public string Image { get; set; }
    }

    public class SectionData
    {
        public string Id { get; set; }
        public string Label { get; set; }
        public string ItemType { get; set; }
        public string LinkLabel { get; set; }
        public string Url { get; set; }
        public List<string> Channels { get; set; } = new List<string>();
        public List<PageItemData> Items { get; set; } = new List<PageItemData>();
    }

    public class PageData
    {
        public string Label { get; set; }
        public List<SectionData> Sections { get; set; } = new List<SectionData>();
    }

    public class OperatorData
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Logo { get; set; }
        public string Background { get; set; }
        public List<string> PairingCodes { get; set; } = new List<string>();
        public List<string> NetworkNames { get; set; } = new List<string>();
        public bool CanSelectOtherProvider { get; set; }
        /// <summary>The service's own (direct) provider: that of the accounts no TV provider serves, while the free mode is on.</summary>
        public bool Direct { get; set; }
        public SplashScreenData SplashScreen { get; set; }
        public OfferData PreauthorizedOffer { get; set; }
    }

    /// <summary>What a provider offers a device on its network: an image and its Yes and No buttons' colours.</summary>
    public class OfferData
    {
        public string Image { get; set; }
        public string YesColor { get; set; }
        public string NoColor { get; set; }
        public string TextColor { get; set; }
    }

    /// <summary>A provider's splash screen: its image, its button's text and how often it shows again.</summary>
    public class SplashScreenData
    {
        public string Image { get; set; }
        public string ButtonText { get; set; }
        public int FrequencyHours { get; set; }
        public int FrequencyTimesAppOpened { get; set; }
    }

    public class ContactUsCategoryData
    {
        public string Key { get; set; }
        public string Text { get; set; }
    }

    public class LegalData
    {
        public string Terms { get; set; }
        public string Privacy { get; set; }
    }

    public class UserData
    {
        public string Email { get; set; }
        public string Password { get; set; }
    }

    /// <summary>
    /// A feature flag as the app reads it: its name and map entries (e.g. "status" of an
    /// experiment).
    /// </summary>
    public class FeatureData
    {
        public string Name { get; set; }
        public Dictionary<string, string> Entries { get; set; } = new Dictionary<string, string>();
    }

    /// <summary>
    /// Server: the client features this server implements (GetFeatures grants those of the
    /// client's supported ones found here). Plans: the feature flags a session carries, by the
    /// account's subscription plan (GUEST, BASIC, PREMIUM).
    /// </summary>
    public class FeaturesData
    {
        public List<string> Server { get; set; } = new List<string>();
        public Dictionary<string, List<FeatureData>> Plans { get; set; } = new Dictionary<string, List<FeatureData>>();
    }

    public class Catalog
    {
        public List<SongData> Songs { get; private set; }
        public List<GenreData> Genres { get; private set; }
        public List<ChannelData> Channels { get; private set; }
        public Dictionary<string, PageData> Pages { get; private set; }
        public List<OperatorData> Operators { get; private set; }
        public List<ContactUsCategoryData> ContactUsCategories { get; private set; }
        public LegalData Legal { get; private set; }
        public List<UserData> Users { get; private set; }
        public FeaturesData Features { get; private set; }

        public static Catalog Load(string dataDir)
        {
            return new Catalog
            {
                Songs = Read<List<SongData>>(dataDir, "songs.json"),
                Genres = Read<List<GenreData>>(dataDir, "genres.json"),
                Channels = Read<List<ChannelData>>(dataDir, "channels.json"),
                Pages = Read<Dictionary<string, PageData>>(dataDir, "pages.json"),
                Operators = Read<List<OperatorData>>(dataDir, "operators.json"),
                ContactUsCategories = Read<List<ContactUsCategoryData>>(dataDir, "contact_us.json"),
                Legal = Read<LegalData>(dataDir, "legal.json"),
                Users = Read<List<UserData>>(dataDir, "users.json"),
                Features = Read<FeaturesData>(dataDir, "features.json")
            };
        }

        private static T Read<T>(string dataDir, string file)
        {
            var options = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };
            return JsonSerializer.Deserialize<T>(File.ReadAllText(Path.Combine(dataDir, file)), options);
        }

        public SongData Song(string id) => Songs.FirstOrDefault(s => s.Id == id);

        public ChannelData Channel(string id) => Channels.FirstOrDefault(c => c.Id == id);

        public GenreData Genre(string id) => Genres.FirstOrDefault(g => g.Id == id);

        public OperatorData Operator(string id) => Operators.FirstOrDefault(o => o.Id == id);

        /// <summary>
        /// The feature flags of the plan; none for a plan the data does not list.
        /// </summary>
        public IEnumerable<FeatureData> FeaturesOf(string plan) =>
            Features.Plans.TryGetValue(plan, out var features) ? features : Enumerable.Empty<FeatureData>();

        public OperatorData OperatorByPairingCode(string code) =>
            Operators.FirstOrDefault(o => o.PairingCodes.Contains(code));
    }
}
