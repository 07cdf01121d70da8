/*
 * Declares protobuf-net message contracts for a karaoke API: a mobile home section built from
 * nested item and filter-list messages, plus request and response pairs for fetching party mixes
 * (paged or by ID) and a showcase of karaoke entries. Each property is tied to a wire tag through
 * its ProtoMember attribute, and protobuf-net matches fields by that tag, not by declaration
 * order. Optional scalars keep a nullable backing field so that "never set" can be told apart from
 * an explicit default. A companion Specified property and a ShouldSerialize/Reset pair expose that
 * state. Repeated fields are readonly lists filled in place, and every message keeps an extension
 * object so that unknown tags survive a read-then-write round trip.
 */
namespace com.cyrodor.galaxie.api.proto {
  /// <summary>
  /// One home-screen section, made of an optional title, a repeated list of items and an optional
  /// filter list for the section as a whole. The nested Item, FilteredList and ArtistFilteredList
  /// types carry their own contract names and are serialized as separate messages.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GKaraokeMobileHomeSection")]
  public class GKaraokeMobileHomeSection : global::ProtoBuf.IExtensible {
    /// <summary>
    /// A null value here means the title was never set or was cleared. The getter hides this by
    /// returning an empty string, so titleSpecified is the only way to tell an unset title from an
    /// empty one.
    /// </summary>
    private string _title;
    /// <summary>
    /// Strings use the default format and are written as length-prefixed UTF-8. Tag 1 is what
    /// identifies this field on the wire, so changing the number breaks compatibility with data
    /// already encoded.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string title {
      get { return _title ?? ""; }
      set { _title = value; }
    }
    /// <summary>
    /// Presence flag for title. XmlIgnore and Browsable(false) keep it out of XML serialization and
    /// property grids, so it only steers protobuf output.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool titleSpecified {
      get { return _title != null; }
      // Setting true on an unset title stores the getter's empty string, so an empty title is then
      // written. Setting false on a set title nulls it. The other two combinations change nothing.
      // Example: with _title null, titleSpecified = true leaves _title as "" and the flag reads
      // true.
      set { if (value == (_title == null)) _title = value ? this.title : (string)null; }
    }
    /// <summary>
    /// These methods are matched by name under the ShouldSerialize/Reset convention: the first
    /// decides whether tag 1 is emitted and the second clears the field. Renaming the property
    /// without renaming them breaks that match.
    /// </summary>
    private bool ShouldSerializetitle() { return titleSpecified; }
    private void Resettitle() { titleSpecified = false; }

    /// <summary>
    /// Readonly with a getter only, so callers add to or clear this list but cannot replace it.
    /// Deserialization appends to it, so reading into an instance that already holds items adds the
    /// new ones after the old.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GKaraokeMobileHomeSection.Item> _item = new global::System.Collections.Generic.List<GKaraokeMobileHomeSection.Item>();
    [global::ProtoBuf.ProtoMember(2, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GKaraokeMobileHomeSection.Item> item {
      get { return _item; }
    }

    /// <summary>
    /// Filter list that applies to the whole section. It stays null until assigned, and a null
    /// message is simply not written.
    /// </summary>
    private GKaraokeMobileHomeSection.FilteredList _filters = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"filters", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GKaraokeMobileHomeSection.FilteredList filters {
      get { return _filters; }
      set { _filters = value; }
    }

    /// <summary>
    /// Holds fields whose tags this contract does not declare, so they are carried through when a
    /// message is read and written again. GetExtensionObject creates the store lazily, and only
    /// when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    /// <summary>
    /// One entry in a section. It offers four optional payloads under tags 1, 3, 4 and 5. Nothing
    /// in this class limits how many are set at once, so a reader has to check each one for null.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Item")]
    public class Item : global::ProtoBuf.IExtensible {
      /// <summary>
      /// Single karaoke payload; when it is null, tag 1 is absent from the output.
      /// </summary>
      private GKaraoke _karaoke = null;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"karaoke", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public GKaraoke karaoke {
        get { return _karaoke; }
        set { _karaoke = value; }
      }

      /// <summary>
      /// Uses the same FilteredList shape as the section-level filters field, so both places share
      /// one contract.
      /// </summary>
      private GKaraokeMobileHomeSection.FilteredList _filtered_list = null;
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"filtered_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public GKaraokeMobileHomeSection.FilteredList filtered_list {
        get { return _filtered_list; }
        set { _filtered_list = value; }
      }

      /// <summary>
      /// Artist-style list payload under tag 4. Its layout differs from FilteredList, notably in
      /// how its icons are stored.
      /// </summary>
      private GKaraokeMobileHomeSection.ArtistFilteredList _artist_filtered_list = null;
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"artist_filtered_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public GKaraokeMobileHomeSection.ArtistFilteredList artist_filtered_list {
        get { return _artist_filtered_list; }
        set { _artist_filtered_list = value; }
      }

      /// <summary>
      /// Party-mix payload under tag 5. It is the same GKaraokePartyMix type returned by both
      /// party-mix responses below.
      /// </summary>
      private GKaraokePartyMix _party_mix = null;
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"party_mix", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public GKaraokePartyMix party_mix {
        get { return _party_mix; }
        set { _party_mix = value; }
      }

      /// <summary>
      /// Separate unknown-field store for each Item. Extensions read into one item stay with that
      /// item.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Describes a song list through display fields (title, icons, gradient, song count) and
    /// optional filter criteria. An unset criterion reads as false or empty, so only the matching
    /// Specified flag shows whether a filter was actually sent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FilteredList")]
    public class FilteredList : global::ProtoBuf.IExtensible {
      private string _title;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string title {
        get { return _title ?? ""; }
        set { _title = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool titleSpecified {
        get { return _title != null; }
        set { if (value == (_title == null)) _title = value ? this.title : (string)null; }
      }
      private bool ShouldSerializetitle() { return titleSpecified; }
      private void Resettitle() { titleSpecified = false; }

      /// <summary>
      /// A list of images under tag 2. In ArtistFilteredList, by contrast, tag 2 is a single image
      /// and the list sits at tag 6.
      /// </summary>
      private readonly global::System.Collections.Generic.List<com.cyrodor.galaxie.api.proto.GImage> _icon = new global::System.Collections.Generic.List<com.cyrodor.galaxie.api.proto.GImage>();
      [global::ProtoBuf.ProtoMember(2, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<com.cyrodor.galaxie.api.proto.GImage> icon {
        get { return _icon; }
      }

      /// <summary>
      /// Optional gradient message; left out of the output while null.
      /// </summary>
      private Gradient _gradient = null;
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gradient", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public Gradient gradient {
        get { return _gradient; }
        set { _gradient = value; }
      }

      /// <summary>
      /// TwosComplement writes the count as a plain varint. A count of 42 takes one byte after the
      /// tag, while a negative value is sign-extended and takes ten bytes.
      /// </summary>
      private int? _song_count;
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"song_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int song_count {
        // An unset count reads as 0, the same as an explicit zero. Check song_countSpecified to
        // tell the two apart.
        get { return _song_count ?? default(int); }
        set { _song_count = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool song_countSpecified {
        get { return _song_count != null; }
        // Works like titleSpecified: switching it on from unset stores 0, so a zero count is then
        // written; switching it off drops the value.
        set { if (value == (_song_count == null)) _song_count = value ? this.song_count : (int?)null; }
      }
      private bool ShouldSerializesong_count() { return song_countSpecified; }
      private void Resetsong_count() { song_countSpecified = false; }

      /// <summary>
      /// An unset flag reads as false and cannot be told from an explicit false except through
      /// is_duets_filterSpecified.
      /// </summary>
      private bool? _is_duets_filter;
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"is_duets_filter", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public bool is_duets_filter {
        get { return _is_duets_filter ?? default(bool); }
        set { _is_duets_filter = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool is_duets_filterSpecified {
        get { return _is_duets_filter != null; }
        // Turning the flag on from unset stores false, so an explicit false is then sent as the
        // duets filter value.
        set { if (value == (_is_duets_filter == null)) _is_duets_filter = value ? this.is_duets_filter : (bool?)null; }
      }
      private bool ShouldSerializeis_duets_filter() { return is_duets_filterSpecified; }
      private void Resetis_duets_filter() { is_duets_filterSpecified = false; }

      /// <summary>
      /// Genre filter string. Assigning null through the setter makes it unspecified again, because
      /// the Specified and ShouldSerialize checks look only at this backing field.
      /// </summary>
      private string _karaoke_genre_id_filter;
      [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"karaoke_genre_id_filter", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string karaoke_genre_id_filter {
        get { return _karaoke_genre_id_filter ?? ""; }
        set { _karaoke_genre_id_filter = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool karaoke_genre_id_filterSpecified {
        get { return _karaoke_genre_id_filter != null; }
        set { if (value == (_karaoke_genre_id_filter == null)) _karaoke_genre_id_filter = value ? this.karaoke_genre_id_filter : (string)null; }
      }
      private bool ShouldSerializekaraoke_genre_id_filter() { return karaoke_genre_id_filterSpecified; }
      private void Resetkaraoke_genre_id_filter() { karaoke_genre_id_filterSpecified = false; }

      /// <summary>
      /// Language filter at tag 7. It reads as "" when absent, so an empty string is a valid sent
      /// value only when language_code_filterSpecified is true.
      /// </summary>
      private string _language_code_filter;
      [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"language_code_filter", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string language_code_filter {
        get { return _language_code_filter ?? ""; }
        set { _language_code_filter = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool language_code_filterSpecified {
        get { return _language_code_filter != null; }
        set { if (value == (_language_code_filter == null)) _language_code_filter = value ? this.language_code_filter : (string)null; }
      }
      private bool ShouldSerializelanguage_code_filter() { return language_code_filterSpecified; }
      private void Resetlanguage_code_filter() { language_code_filterSpecified = false; }

      /// <summary>
      /// Era filter at tag 8. It follows the same null-means-absent rule as the other string
      /// filters in this type.
      /// </summary>
      private string _era_code_filter;
      [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"era_code_filter", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string era_code_filter {
        get { return _era_code_filter ?? ""; }
        set { _era_code_filter = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool era_code_filterSpecified {
        get { return _era_code_filter != null; }
        set { if (value == (_era_code_filter == null)) _era_code_filter = value ? this.era_code_filter : (string)null; }
      }
      private bool ShouldSerializeera_code_filter() { return era_code_filterSpecified; }
      private void Resetera_code_filter() { era_code_filterSpecified = false; }

      /// <summary>
      /// Unknown-field store for each FilteredList instance. It keeps tags beyond 1 to 8 that this
      /// contract does not know.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Describes an artist-oriented list: a title, a single icon, a gradient, genre and
    /// start-letter filters, and a further list of images at tag 6.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArtistFilteredList")]
    public class ArtistFilteredList : global::ProtoBuf.IExtensible {
      private string _title;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string title {
        get { return _title ?? ""; }
        set { _title = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool titleSpecified {
        get { return _title != null; }
        set { if (value == (_title == null)) _title = value ? this.title : (string)null; }
      }
      private bool ShouldSerializetitle() { return titleSpecified; }
      private void Resettitle() { titleSpecified = false; }

      /// <summary>
      /// A single image at tag 2, unlike the repeated icon field at the same tag in FilteredList.
      /// </summary>
      private GImage _icon = null;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public GImage icon {
        get { return _icon; }
        set { _icon = value; }
      }

      private Gradient _gradient = null;
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gradient", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public Gradient gradient {
        get { return _gradient; }
        set { _gradient = value; }
      }

      /// <summary>
      /// Genre filter at tag 4 here, whereas FilteredList puts it at tag 6. The tag numbers of the
      /// two types must not be mixed up.
      /// </summary>
      private string _karaoke_genre_id_filter;
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"karaoke_genre_id_filter", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string karaoke_genre_id_filter {
        get { return _karaoke_genre_id_filter ?? ""; }
        set { _karaoke_genre_id_filter = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool karaoke_genre_id_filterSpecified {
        get { return _karaoke_genre_id_filter != null; }
        set { if (value == (_karaoke_genre_id_filter == null)) _karaoke_genre_id_filter = value ? this.karaoke_genre_id_filter : (string)null; }
      }
      private bool ShouldSerializekaraoke_genre_id_filter() { return karaoke_genre_id_filterSpecified; }
      private void Resetkaraoke_genre_id_filter() { karaoke_genre_id_filterSpecified = false; }

      /// <summary>
      /// Start-letter filter. As with the other optional strings, unset reads as "" and presence is
      /// tracked by the null state of the backing field.
      /// </summary>
      private string _karaoke_start_letter_id_filter;
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"karaoke_start_letter_id_filter", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string karaoke_start_letter_id_filter {
        get { return _karaoke_start_letter_id_filter ?? ""; }
        set { _karaoke_start_letter_id_filter = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool karaoke_start_letter_id_filterSpecified {
        get { return _karaoke_start_letter_id_filter != null; }
        set { if (value == (_karaoke_start_letter_id_filter == null)) _karaoke_start_letter_id_filter = value ? this.karaoke_start_letter_id_filter : (string)null; }
      }
      private bool ShouldSerializekaraoke_start_letter_id_filter() { return karaoke_start_letter_id_filterSpecified; }
      private void Resetkaraoke_start_letter_id_filter() { karaoke_start_letter_id_filterSpecified = false; }

      /// <summary>
      /// Extra images at tag 6, next to the single icon at tag 2. Both can be filled at once, and
      /// this class does not link them.
      /// </summary>
      private readonly global::System.Collections.Generic.List<GImage> _icon_list = new global::System.Collections.Generic.List<GImage>();
      [global::ProtoBuf.ProtoMember(6, Name=@"icon_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<GImage> icon_list {
        get { return _icon_list; }
      }

      /// <summary>
      /// Keeps any unknown tags of ArtistFilteredList for round trips.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  }

  /// <summary>
  /// Request for a page of party mixes. Declaration order differs from tag order here, since
  /// pagination_params (tag 3) comes before should_have_only_featured (tag 2). The tags alone fix
  /// the wire layout, so moving properties around is harmless but renumbering them is not.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KaraokeGetPartyMixesRequest")]
  public class KaraokeGetPartyMixesRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The contract marks this as required. Unlike the optional strings, its getter returns null
    /// rather than "" when unset, and it has no Specified or ShouldSerialize pair.
    /// </summary>
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token {
      get { return _session_token; }
      set { _session_token = value; }
    }

    /// <summary>
    /// Optional paging parameters; a null value leaves tag 3 out entirely.
    /// </summary>
    private GPaginationParams _pagination_params = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pagination_params", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GPaginationParams pagination_params {
      get { return _pagination_params; }
      set { _pagination_params = value; }
    }

    /// <summary>
    /// The featured-only flag reads as false when unset. should_have_only_featuredSpecified shows
    /// whether false was actually sent.
    /// </summary>
    private bool? _should_have_only_featured;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"should_have_only_featured", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool should_have_only_featured {
      get { return _should_have_only_featured ?? default(bool); }
      set { _should_have_only_featured = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool should_have_only_featuredSpecified {
      get { return _should_have_only_featured != null; }
      set { if (value == (_should_have_only_featured == null)) _should_have_only_featured = value ? this.should_have_only_featured : (bool?)null; }
    }
    private bool ShouldSerializeshould_have_only_featured() { return should_have_only_featuredSpecified; }
    private void Resetshould_have_only_featured() { should_have_only_featuredSpecified = false; }

    /// <summary>
    /// Each enum value is written as its own tagged varint, since the member is not marked packed.
    /// Duplicates are kept, and an empty list writes nothing for tag 4.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GDataOption.Enum> _karaoke_party_mix_data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
    [global::ProtoBuf.ProtoMember(4, Name=@"karaoke_party_mix_data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GDataOption.Enum> karaoke_party_mix_data_option {
      get { return _karaoke_party_mix_data_option; }
    }

    /// <summary>
    /// The customer ID reads as 0 when unset, so an ID of 0 and no ID look the same unless
    /// customer_idSpecified is checked.
    /// </summary>
    private int? _customer_id;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"customer_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int customer_id {
      get { return _customer_id ?? default(int); }
      set { _customer_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool customer_idSpecified {
      get { return _customer_id != null; }
      set { if (value == (_customer_id == null)) _customer_id = value ? this.customer_id : (int?)null; }
    }
    private bool ShouldSerializecustomer_id() { return customer_idSpecified; }
    private void Resetcustomer_id() { customer_idSpecified = false; }

    /// <summary>
    /// Unknown-field store for this request type.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Response to the paged party-mix request. The list keeps wire order and is empty when no tag-1
  /// entries arrive.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KaraokeGetPartyMixesResponse")]
  public class KaraokeGetPartyMixesResponse : global::ProtoBuf.IExtensible {
    private readonly global::System.Collections.Generic.List<GKaraokePartyMix> _party_mixes = new global::System.Collections.Generic.List<GKaraokePartyMix>();
    [global::ProtoBuf.ProtoMember(1, Name=@"party_mixes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GKaraokePartyMix> party_mixes {
      get { return _party_mixes; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Selects party mixes by explicit string IDs. It carries separate data-option lists for song
  /// data (tag 3) and party-mix data (tag 4).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KaraokeGetPartyMixesByIdsRequest")]
  public class KaraokeGetPartyMixesByIdsRequest : global::ProtoBuf.IExtensible {
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token {
      get { return _session_token; }
      set { _session_token = value; }
    }

    /// <summary>
    /// IDs are written one entry per element in list order. Duplicates and empty strings are sent
    /// as given.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _ids = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(2, Name=@"ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> ids {
      get { return _ids; }
    }

    /// <summary>
    /// Song-level data options. They share the GDataOption enum with the party-mix list below but
    /// sit under a different tag.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GDataOption.Enum> _karaoke_song_data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
    [global::ProtoBuf.ProtoMember(3, Name=@"karaoke_song_data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GDataOption.Enum> karaoke_song_data_option {
      get { return _karaoke_song_data_option; }
    }

    /// <summary>
    /// Party-mix-level data options at tag 4, the same tag used by that field in the paged request.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GDataOption.Enum> _karaoke_party_mix_data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
    [global::ProtoBuf.ProtoMember(4, Name=@"karaoke_party_mix_data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GDataOption.Enum> karaoke_party_mix_data_option {
      get { return _karaoke_party_mix_data_option; }
    }

    /// <summary>
    /// Optional customer ID at tag 5; presence is tracked as in the other requests.
    /// </summary>
    private int? _customer_id;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"customer_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int customer_id {
      get { return _customer_id ?? default(int); }
      set { _customer_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool customer_idSpecified {
      get { return _customer_id != null; }
      set { if (value == (_customer_id == null)) _customer_id = value ? this.customer_id : (int?)null; }
    }
    private bool ShouldSerializecustomer_id() { return customer_idSpecified; }
    private void Resetcustomer_id() { customer_idSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Response holding the party mixes for the requested IDs. This class does not tie the order or
  /// count of the entries to the IDs list.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KaraokeGetPartyMixesByIdsResponse")]
  public class KaraokeGetPartyMixesByIdsResponse : global::ProtoBuf.IExtensible {
    private readonly global::System.Collections.Generic.List<GKaraokePartyMix> _party_mixes = new global::System.Collections.Generic.List<GKaraokePartyMix>();
    [global::ProtoBuf.ProtoMember(1, Name=@"party_mixes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GKaraokePartyMix> party_mixes {
      get { return _party_mixes; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request for the showcase. It takes a required token, optional paging, an optional customer ID
  /// and a list of data options, with tags running in declaration order.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KaraokeGetShowcaseRequest")]
  public class KaraokeGetShowcaseRequest : global::ProtoBuf.IExtensible {
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token {
      get { return _session_token; }
      set { _session_token = value; }
    }

    /// <summary>
    /// Optional paging at tag 2 here, while the paged party-mix request puts it at tag 3.
    /// </summary>
    private GPaginationParams _pagination_params = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pagination_params", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GPaginationParams pagination_params {
      get { return _pagination_params; }
      set { _pagination_params = value; }
    }

    /// <summary>
    /// Customer ID at tag 3. It reads as 0 when unset and is written only while
    /// customer_idSpecified is true.
    /// </summary>
    private int? _customer_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"customer_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int customer_id {
      get { return _customer_id ?? default(int); }
      set { _customer_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool customer_idSpecified {
      get { return _customer_id != null; }
      set { if (value == (_customer_id == null)) _customer_id = value ? this.customer_id : (int?)null; }
    }
    private bool ShouldSerializecustomer_id() { return customer_idSpecified; }
    private void Resetcustomer_id() { customer_idSpecified = false; }

    /// <summary>
    /// Data options for the showcase. Each enum value is written as a separate varint entry under
    /// tag 4.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
    [global::ProtoBuf.ProtoMember(4, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GDataOption.Enum> data_option {
      get { return _data_option; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Showcase response: a list of GKaraoke entries under tag 1, empty when none are returned.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KaraokeGetShowcaseResponse")]
  public class KaraokeGetShowcaseResponse : global::ProtoBuf.IExtensible {
    private readonly global::System.Collections.Generic.List<GKaraoke> _karaokes = new global::System.Collections.Generic.List<GKaraoke>();
    [global::ProtoBuf.ProtoMember(1, Name=@"karaokes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GKaraoke> karaokes {
      get { return _karaokes; }
    }

    /// <summary>
    /// Keeps unknown tags of the showcase response so they survive being read and written again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
