/*
 * Defines the protobuf-net contracts for a set of request and response messages: a metadata search
 * request and the filter messages it embeds, song lookups with or without a session token, artist
 * and album lookups, and a list request. Each class maps properties to fixed protobuf field
 * numbers. Required scalars are plain fields. Optional scalars pair a nullable backing field with
 * a Specified flag and ShouldSerialize/Reset hooks, so "unset" is kept apart from "set to the
 * default". Repeated fields are read-only lists that callers fill in place. Every class keeps an
 * extension object that the serializer uses for fields it does not recognize.
 */
using pb = global::ProtoBuf;

namespace com.cyrodor.galaxie.api.proto {
  #region Messages
  /// <summary>
  /// Search request message. Tags 1, 2, 3 and 5 are marked required; the rest are optional or
  /// repeated. The wire field numbers come from the ProtoMember tags, not from declaration order,
  /// so tag 9 is declared last but is still field 9 on the wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SearchMetadataRequest")]
  public class SearchMetadataRequest : pb::IExtensible
  {
    /// <summary>
    /// Required string stored in a plain field, so the getter can return null if it was never
    /// assigned, unlike the optional strings below, which fall back to "".
    /// </summary>
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      get { return _session_token; }
      set { _session_token = value; }
    }
    private string _search_text;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"search_text", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string search_text
    {
      get { return _search_text; }
      set { _search_text = value; }
    }
    /// <summary>
    /// A required enum held in a non-nullable field has a value even when never assigned: the zero
    /// member, SEQUENTIAL_ALL. TwosComplement writes the enum as its plain integer varint.
    /// </summary>
    private SearchMetadataRequest.ResultsDistribution.Enum _results_distribution;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"results_distribution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public SearchMetadataRequest.ResultsDistribution.Enum results_distribution
    {
      get { return _results_distribution; }
      set { _results_distribution = value; }
    }
    /// <summary>
    /// Repeated enum field backed by a readonly list created with the object, so the property is
    /// never null. Callers add items to it rather than replacing it, and the getter is the only
    /// access.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GSearchAssetType.Enum> _asset_type = new global::System.Collections.Generic.List<GSearchAssetType.Enum>();
    [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"asset_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GSearchAssetType.Enum> asset_type
    {
      get { return _asset_type; }
    }
  
    private GPaginatedListQueryParam _param;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GPaginatedListQueryParam param
    {
      get { return _param; }
      set { _param = value; }
    }
    /// <summary>
    /// Optional string with presence tracking. A null backing field means "not set", while the
    /// getter hides that and returns "". Reading the property therefore cannot tell absent from
    /// empty; use highlight_opening_tagSpecified for that.
    /// </summary>
    private string _highlight_opening_tag;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"highlight_opening_tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string highlight_opening_tag
    {
      get { return _highlight_opening_tag ?? ""; }
      set { _highlight_opening_tag = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool highlight_opening_tagSpecified
    {
      get { return _highlight_opening_tag != null; }
      // Changes the field only when the requested state differs from the current one. Example:
      // field null, set true, so true == (null == null) holds and the field becomes
      // this.highlight_opening_tag, which is "". Field "<b>", set false, so false == false holds
      // and the field becomes null. Field "<b>", set true, so true == false fails and the value is
      // kept.
      set { if (value == (_highlight_opening_tag == null)) _highlight_opening_tag = value ? this.highlight_opening_tag : (string)null; }
    }
    /// <summary>
    /// protobuf-net and System.ComponentModel find this method by its ShouldSerialize+property name
    /// pattern. Returning false keeps an unset tag off the wire, so the "" fallback from the getter
    /// is not written out as if it were real data.
    /// </summary>
    private bool ShouldSerializehighlight_opening_tag() { return highlight_opening_tagSpecified; }
    /// <summary>
    /// Found by the Reset+property name pattern. It clears the field back to null, which is the
    /// unset state, rather than to "".
    /// </summary>
    private void Resethighlight_opening_tag() { highlight_opening_tagSpecified = false; }
    
    private string _highlight_closing_tag;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"highlight_closing_tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string highlight_closing_tag
    {
      get { return _highlight_closing_tag ?? ""; }
      set { _highlight_closing_tag = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool highlight_closing_tagSpecified
    {
      get { return _highlight_closing_tag != null; }
      // Same presence logic as the opening tag, and kept separately for it. Either tag can be
      // present without the other; the code does not tie the two together.
      set { if (value == (_highlight_closing_tag == null)) _highlight_closing_tag = value ? this.highlight_closing_tag : (string)null; }
    }
    private bool ShouldSerializehighlight_closing_tag() { return highlight_closing_tagSpecified; }
    private void Resethighlight_closing_tag() { highlight_closing_tagSpecified = false; }
    
    /// <summary>
    /// Nullable bool gives three states: unset (null), false and true. The getter reports unset as
    /// false, so the Specified flag is the only way to tell "explicitly false" from "never set".
    /// </summary>
    private bool? _user_pressed_view_all_button;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"user_pressed_view_all_button", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool user_pressed_view_all_button
    {
      get { return _user_pressed_view_all_button ?? default(bool); }
      set { _user_pressed_view_all_button = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_pressed_view_all_buttonSpecified
    {
      get { return _user_pressed_view_all_button != null; }
      // Example: field null, Specified set to true, so the field becomes false, the getter's
      // fallback, and is then serialized as an explicit false.
      set { if (value == (_user_pressed_view_all_button == null)) _user_pressed_view_all_button = value ? this.user_pressed_view_all_button : (bool?)null; }
    }
    private bool ShouldSerializeuser_pressed_view_all_button() { return user_pressed_view_all_buttonSpecified; }
    private void Resetuser_pressed_view_all_button() { user_pressed_view_all_buttonSpecified = false; }
    
    /// <summary>
    /// Field number 10, declared here in source ahead of tag 9. Each element is written as its enum
    /// integer.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SearchMetadataRequest.ResultDataMatcher.Enum> _included_data_matcher = new global::System.Collections.Generic.List<SearchMetadataRequest.ResultDataMatcher.Enum>();
    [global::ProtoBuf.ProtoMemberAttribute(10, Name=@"included_data_matcher", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<SearchMetadataRequest.ResultDataMatcher.Enum> included_data_matcher
    {
      get { return _included_data_matcher; }
    }
  
    /// <summary>
    /// An optional nested message uses a null reference for "absent" instead of a Specified pair.
    /// DefaultValue(null) marks null as the default, so an unassigned value carries no data.
    /// </summary>
    private KaraokeSearchParameter _karaoke_search_parameter = null;
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"karaoke_search_parameter", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public KaraokeSearchParameter karaoke_search_parameter
    {
      get { return _karaoke_search_parameter; }
      set { _karaoke_search_parameter = value; }
    }
    /// <summary>
    /// Repeated GSearchField enum values, tag 12. The list starts empty, and an empty list adds no
    /// field data to the message.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GSearchField.Enum> _search_field = new global::System.Collections.Generic.List<GSearchField.Enum>();
    [global::ProtoBuf.ProtoMemberAttribute(12, Name=@"search_field", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GSearchField.Enum> search_field
    {
      get { return _search_field; }
    }
  
    /// <summary>
    /// Repeated nested messages. Each MetaChannelCategoryFilter element is encoded as its own
    /// length-delimited entry under tag 13, and deserialized entries are added to this list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MetaChannelCategoryFilter> _meta_channel_category_filters = new global::System.Collections.Generic.List<MetaChannelCategoryFilter>();
    [global::ProtoBuf.ProtoMemberAttribute(13, Name=@"meta_channel_category_filters", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MetaChannelCategoryFilter> meta_channel_category_filters
    {
      get { return _meta_channel_category_filters; }
    }
  
    /// <summary>
    /// Tag 9, declared after tags 10 to 13. Moving or renumbering this tag would break messages
    /// exchanged with peers that use the current numbering, even though the C# order does not
    /// matter.
    /// </summary>
    private bool? _only_artists_with_videos;
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"only_artists_with_videos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool only_artists_with_videos
    {
      get { return _only_artists_with_videos ?? default(bool); }
      set { _only_artists_with_videos = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool only_artists_with_videosSpecified
    {
      get { return _only_artists_with_videos != null; }
      set { if (value == (_only_artists_with_videos == null)) _only_artists_with_videos = value ? this.only_artists_with_videos : (bool?)null; }
    }
    private bool ShouldSerializeonly_artists_with_videos() { return only_artists_with_videosSpecified; }
    private void Resetonly_artists_with_videos() { only_artists_with_videosSpecified = false; }
    
    /// <summary>
    /// Holds fields read from the wire that match no tag in this class. It stays null until the
    /// serializer asks for it with createIfMissing set to true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, so it is not part of the public surface of the class. It
    /// hands the backing field by ref to Extensible.GetExtensionObject, which can create and store
    /// the extension lazily.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
    /// <summary>
    /// Wrapper class whose only job is to scope the nested enum. Its members are the enum and the
    /// extension object, so code refers to the values as ResultsDistribution.Enum.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResultsDistribution")]
    public class ResultsDistribution : pb::IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      
      [global::ProtoBuf.ProtoContract(Name=@"Enum")]
      public enum Enum
      {
        
        /// <summary>
        /// Each ProtoEnum Value matches the C# constant, so the number on the wire and the
        /// in-memory value are the same. Changing either one alone would misread stored or sent
        /// data.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SEQUENTIAL_ALL", Value=0)]
        SEQUENTIAL_ALL = 0,
        [global::ProtoBuf.ProtoEnum(Name=@"SEQUENTIAL_EVEN", Value=1)]
        SEQUENTIAL_EVEN = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"INDIVIDUAL_LISTS", Value=2)]
        INDIVIDUAL_LISTS = 2
      }
      
    }
  
    /// <summary>
    /// Another enum-scoping wrapper. Its values fill the repeated included_data_matcher field
    /// above.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResultDataMatcher")]
    public class ResultDataMatcher : pb::IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      
      [global::ProtoBuf.ProtoContract(Name=@"Enum")]
      public enum Enum
      {
        
        /// <summary>
        /// Values run from 0 to 4 in order. ARTIST_WITH_VIDEO is the zero member, which is
        /// default(Enum).
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ARTIST_WITH_VIDEO", Value=0)]
        ARTIST_WITH_VIDEO = 0,
        [global::ProtoBuf.ProtoEnum(Name=@"ARTIST_WITH_STATION", Value=1)]
        ARTIST_WITH_STATION = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"ARTIST_WITH_KARAOKE", Value=2)]
        ARTIST_WITH_KARAOKE = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"VIBE_CHANNEL", Value=3)]
        VIBE_CHANNEL = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"STANDARD_CHANNEL", Value=4)]
        STANDARD_CHANNEL = 4
      }
      
    }
  
  }
  
  /// <summary>
  /// Filter message nested in the search request. It has one required category id and any number of
  /// option ids under that category.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MetaChannelCategoryFilter")]
  public class MetaChannelCategoryFilter : pb::IExtensible
  {
    private string _category_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"category_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string category_id
    {
      get { return _category_id; }
      set { _category_id = value; }
    }
    /// <summary>
    /// Repeated strings under tag 2. An empty list is valid and writes no option entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _option_id = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"option_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> option_id
    {
      get { return _option_id; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Optional karaoke search parameters. All three string fields follow the nullable-plus-Specified
  /// pattern, so each one can be absent on its own, and the getters fall back to "".
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KaraokeSearchParameter")]
  public class KaraokeSearchParameter : pb::IExtensible
  {
    private string _genre_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"genre_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string genre_id
    {
      get { return _genre_id ?? ""; }
      set { _genre_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool genre_idSpecified
    {
      get { return _genre_id != null; }
      // Same toggle rule as the other Specified setters: switching on stores "", switching off
      // clears to null, and setting the current state again leaves the value untouched.
      set { if (value == (_genre_id == null)) _genre_id = value ? this.genre_id : (string)null; }
    }
    private bool ShouldSerializegenre_id() { return genre_idSpecified; }
    private void Resetgenre_id() { genre_idSpecified = false; }
    
    private string _language_code;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"language_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string language_code
    {
      get { return _language_code ?? ""; }
      set { _language_code = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool language_codeSpecified
    {
      get { return _language_code != null; }
      set { if (value == (_language_code == null)) _language_code = value ? this.language_code : (string)null; }
    }
    private bool ShouldSerializelanguage_code() { return language_codeSpecified; }
    private void Resetlanguage_code() { language_codeSpecified = false; }
    
    private string _era_code;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"era_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string era_code
    {
      get { return _era_code ?? ""; }
      set { _era_code = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool era_codeSpecified
    {
      get { return _era_code != null; }
      set { if (value == (_era_code == null)) _era_code = value ? this.era_code : (string)null; }
    }
    private bool ShouldSerializeera_code() { return era_codeSpecified; }
    private void Resetera_code() { era_codeSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Song lookup request. In this message session_token is optional (tag 1, IsRequired false),
  /// unlike the artist and album requests, where it is required.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetSongsRequest")]
  public class GetSongsRequest : pb::IExtensible
  {
    /// <summary>
    /// Optional here: an unset token stays null, is reported as "" by the getter, and is left out
    /// of serialization through ShouldSerializesession_token.
    /// </summary>
    private string _session_token;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      get { return _session_token ?? ""; }
      set { _session_token = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool session_tokenSpecified
    {
      get { return _session_token != null; }
      set { if (value == (_session_token == null)) _session_token = value ? this.session_token : (string)null; }
    }
    private bool ShouldSerializesession_token() { return session_tokenSpecified; }
    private void Resetsession_token() { session_tokenSpecified = false; }
    
    /// <summary>
    /// Optional nested context under tag 5, declared right after tag 1. A null reference means the
    /// context is absent.
    /// </summary>
    private GRequestContext _request_context = null;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"request_context", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GRequestContext request_context
    {
      get { return _request_context; }
      set { _request_context = value; }
    }
    /// <summary>
    /// Ids to fetch, tag 2. Callers add to this list; nothing in this class checks for duplicates
    /// or an empty list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _song_id = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"song_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> song_id
    {
      get { return _song_id; }
    }
  
    private string _channel_id;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"channel_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string channel_id
    {
      get { return _channel_id ?? ""; }
      set { _channel_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool channel_idSpecified
    {
      get { return _channel_id != null; }
      set { if (value == (_channel_id == null)) _channel_id = value ? this.channel_id : (string)null; }
    }
    private bool ShouldSerializechannel_id() { return channel_idSpecified; }
    private void Resetchannel_id() { channel_idSpecified = false; }
    
    /// <summary>
    /// Repeated GDataOption values under tag 3. The same enum list shape appears in the artist,
    /// album and list requests.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GDataOption.Enum> data_option
    {
      get { return _data_option; }
    }
  
    /// <summary>
    /// Optional enum held as a nullable. The getter reports unset as default(GAudioQuality.Enum),
    /// the enum's zero value, so use audio_qualitySpecified to tell unset apart from an explicit
    /// zero.
    /// </summary>
    private GAudioQuality.Enum? _audio_quality;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"audio_quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GAudioQuality.Enum audio_quality
    {
      get { return _audio_quality ?? default(GAudioQuality.Enum); }
      set { _audio_quality = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool audio_qualitySpecified
    {
      get { return _audio_quality != null; }
      // Example: field null, set to true, so the field becomes the enum's zero value and is then
      // serialized. Field set, set to false, so the field becomes null and is left out of the
      // message.
      set { if (value == (_audio_quality == null)) _audio_quality = value ? this.audio_quality : (GAudioQuality.Enum?)null; }
    }
    private bool ShouldSerializeaudio_quality() { return audio_qualitySpecified; }
    private void Resetaudio_quality() { audio_qualitySpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Response carrying song messages under tag 1. The list is readonly and starts empty, so a
  /// response with no songs deserializes to an empty list, not null.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetSongsResponse")]
  public class GetSongsResponse : pb::IExtensible
  {
    private readonly global::System.Collections.Generic.List<GSong> _song = new global::System.Collections.Generic.List<GSong>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"song", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GSong> song
    {
      get { return _song; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Song lookup without a session token. In its place it carries required operator_id,
  /// language_tag, platform and device_id fields, plus an optional product message and channel id.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetSongsWithoutSessionRequest")]
  public class GetSongsWithoutSessionRequest : pb::IExtensible
  {
    private readonly global::System.Collections.Generic.List<string> _song_id = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"song_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> song_id
    {
      get { return _song_id; }
    }
  
    private string _channel_id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"channel_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string channel_id
    {
      get { return _channel_id ?? ""; }
      set { _channel_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool channel_idSpecified
    {
      get { return _channel_id != null; }
      set { if (value == (_channel_id == null)) _channel_id = value ? this.channel_id : (string)null; }
    }
    private bool ShouldSerializechannel_id() { return channel_idSpecified; }
    private void Resetchannel_id() { channel_idSpecified = false; }
    
    /// <summary>
    /// Required string with no "" fallback: if it is never assigned, the getter returns null.
    /// </summary>
    private string _operator_id;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"operator_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string operator_id
    {
      get { return _operator_id; }
      set { _operator_id = value; }
    }
    private string _language_tag;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"language_tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string language_tag
    {
      get { return _language_tag; }
      set { _language_tag = value; }
    }
    /// <summary>
    /// Required enum in a non-nullable field, so it holds the zero member of GPlatform.Enum unless
    /// assigned.
    /// </summary>
    private GPlatform.Enum _platform;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GPlatform.Enum platform
    {
      get { return _platform; }
      set { _platform = value; }
    }
    /// <summary>
    /// Tag 8, declared before tag 6 (device_id) and tag 7. A null reference means absent, as with
    /// the other optional nested messages.
    /// </summary>
    private GProduct _product = null;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"product", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GProduct product
    {
      get { return _product; }
      set { _product = value; }
    }
    private string _device_id;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name=@"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string device_id
    {
      get { return _device_id; }
      set { _device_id = value; }
    }
    /// <summary>
    /// Tag 7. Each element is written as its integer value under TwosComplement.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
    [global::ProtoBuf.ProtoMemberAttribute(7, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GDataOption.Enum> data_option
    {
      get { return _data_option; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Artist lookup request. The session token is required, and the artist ids and data options are
  /// repeated lists that start empty.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetArtistsRequest")]
  public class GetArtistsRequest : pb::IExtensible
  {
    private string _session_token;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      get { return _session_token; }
      set { _session_token = value; }
    }
    private readonly global::System.Collections.Generic.List<string> _artist_id = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"artist_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> artist_id
    {
      get { return _artist_id; }
    }
  
    private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GDataOption.Enum> data_option
    {
      get { return _data_option; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Response with the returned artists under tag 1, in a readonly list that is empty when no
  /// artists are present.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetArtistsResponse")]
  public class GetArtistsResponse : pb::IExtensible
  {
    private readonly global::System.Collections.Generic.List<GArtist> _artist = new global::System.Collections.Generic.List<GArtist>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"artist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GArtist> artist
    {
      get { return _artist; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Album lookup request. It has a required session token, album ids, an optional channel id with
  /// presence tracking, and data options.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetAlbumsRequest")]
  public class GetAlbumsRequest : pb::IExtensible
  {
    private string _session_token;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      get { return _session_token; }
      set { _session_token = value; }
    }
    private readonly global::System.Collections.Generic.List<string> _album_id = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"album_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> album_id
    {
      get { return _album_id; }
    }
  
    /// <summary>
    /// Optional under tag 3: null means unset, the getter yields "", and ShouldSerializechannel_id
    /// keeps an unset value off the wire.
    /// </summary>
    private string _channel_id;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"channel_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string channel_id
    {
      get { return _channel_id ?? ""; }
      set { _channel_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool channel_idSpecified
    {
      get { return _channel_id != null; }
      set { if (value == (_channel_id == null)) _channel_id = value ? this.channel_id : (string)null; }
    }
    private bool ShouldSerializechannel_id() { return channel_idSpecified; }
    private void Resetchannel_id() { channel_idSpecified = false; }
    
    private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
    [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GDataOption.Enum> data_option
    {
      get { return _data_option; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Response with album messages under tag 1. The readonly list is filled during deserialization
  /// and is never null.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetAlbumsResponse")]
  public class GetAlbumsResponse : pb::IExtensible
  {
    private readonly global::System.Collections.Generic.List<GAlbum> _album = new global::System.Collections.Generic.List<GAlbum>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"album", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GAlbum> album
    {
      get { return _album; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// List request with an optional nested context under tag 1 and repeated data options under tag
  /// 2. It has no required fields, so an instance that was never filled is still a complete
  /// message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProgrammerGetListRequest")]
  public class ProgrammerGetListRequest : pb::IExtensible
  {
    /// <summary>
    /// A null reference means the context is absent; DefaultValue(null) marks null as the default
    /// for this member.
    /// </summary>
    private GRequestContext _request_context = null;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"request_context", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GRequestContext request_context
    {
      get { return _request_context; }
      set { _request_context = value; }
    }
    private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GDataOption.Enum> data_option
    {
      get { return _data_option; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
  #endregion
  
}
