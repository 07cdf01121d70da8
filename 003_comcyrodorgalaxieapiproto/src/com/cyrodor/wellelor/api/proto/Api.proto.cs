/*
 * Defines protobuf-net message contracts that pair a request with a response for playlist tuning
 * and refreshing, video playback, watch-duration logging, channel listing, and
 * username-and-password login handling. Each class only holds data: protobuf-net maps each
 * property to a wire field through its ProtoMember tag number, so the tag fixes the wire layout
 * and the declaration order does not. Required members are plain fields that are written on every
 * serialization. Optional strings, enums and bools sit behind null-able backing fields, and a
 * Specified flag plus ShouldSerialize and Reset hooks expose whether each one is present. Every
 * class also keeps an extension store, so fields it does not declare survive a read followed by a
 * rewrite.
 */
namespace com.cyrodor.galaxie.api.proto
{
  /// <summary>
  /// All three members are marked required, so protobuf-net writes tags 1, 2 and 3 on every
  /// serialization. The options object at tag 3 is encoded as a nested, length-prefixed message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RefreshTunedVideoPlaylistItemsRequest")]
  public class RefreshTunedVideoPlaylistItemsRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net needs a parameterless constructor to create an empty instance before it fills
    /// the members in from the wire.
    /// </summary>
    public RefreshTunedVideoPlaylistItemsRequest() {}
    
    /// <summary>
    /// Every request class in this file carries a required session token at tag 1. It is stored and
    /// encoded exactly as assigned.
    /// </summary>
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      get { return _session_token; }
      set { _session_token = value; }
    }
    private string _video_playlist_tuned_token;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"video_playlist_tuned_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string video_playlist_tuned_token
    {
      get { return _video_playlist_tuned_token; }
      set { _video_playlist_tuned_token = value; }
    }
    private GTunedVideoPlaylistOptions _options;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"options", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GTunedVideoPlaylistOptions options
    {
      get { return _options; }
      set { _options = value; }
    }
    /// <summary>
    /// This store holds any field data whose tag the class does not declare. It stays null until
    /// protobuf-net calls GetExtensionObject with createIfMissing set to true, which happens when
    /// an unknown tag is read. The stored data is then written back out on the next serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// The only member is a required nested playlist-info message at tag 1, written whenever the
  /// response is serialized.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RefreshTunedVideoPlaylistItemsResponse")]
  public class RefreshTunedVideoPlaylistItemsResponse : global::ProtoBuf.IExtensible
  {
    public RefreshTunedVideoPlaylistItemsResponse() {}
    
    private GTunedVideoPlaylistInfo _tuned_video_playlist_info;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"tuned_video_playlist_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GTunedVideoPlaylistInfo tuned_video_playlist_info
    {
      get { return _tuned_video_playlist_info; }
      set { _tuned_video_playlist_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Combines three kinds of member: two required strings, a repeated enum list, and two optional
  /// members that carry explicit presence tracking.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayVideoRequest")]
  public class PlayVideoRequest : global::ProtoBuf.IExtensible
  {
    public PlayVideoRequest() {}
    
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      get { return _session_token; }
      set { _session_token = value; }
    }
    private string _video_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"video_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string video_id
    {
      get { return _video_id; }
      set { _video_id = value; }
    }
    /// <summary>
    /// The list is created once and has no setter, so protobuf-net appends decoded values to this
    /// same instance. An empty list writes nothing for tag 3, and duplicate values are kept in
    /// their order. TwosComplement encodes each enum value as a plain varint.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
    [global::ProtoBuf.ProtoMember(3, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GDataOption.Enum> data_option
    {
      get { return _data_option; }
    }
  
    /// <summary>
    /// A null backing field means absent. Assigning any string, including "", makes the field
    /// present, and it is then written at tag 4.
    /// </summary>
    private string _video_channel_id;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"video_channel_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string video_channel_id
    {
      // An unset value reads back as "" rather than null, so this getter alone cannot tell absent
      // from empty. Use video_channel_idSpecified for that.
      get { return _video_channel_id ?? ""; }
      set { _video_channel_id = value; }
    }
    /// <summary>
    /// The presence flag is hidden from XML output and designer property grids. It reports whether
    /// the backing field is non-null, and protobuf-net's ShouldSerialize hook relies on it.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool video_channel_idSpecified
    {
      get { return _video_channel_id != null; }
      // The body runs only when the requested state differs from the current one. For example,
      // setting true while the field is null stores the getter's "" and makes the field present.
      // Setting false while it holds "abc" nulls it out. Setting true while it already holds "abc"
      // leaves the value as it is.
      set { if (value == (_video_channel_id == null)) _video_channel_id = value ? this.video_channel_id : (string)null; }
    }
    /// <summary>
    /// protobuf-net finds this method by the ShouldSerialize-plus-member-name convention and skips
    /// tag 4 when it returns false.
    /// </summary>
    private bool ShouldSerializevideo_channel_id() { return video_channel_idSpecified; }
    /// <summary>
    /// protobuf-net calls this Reset-by-name hook to return the member to its absent state.
    /// </summary>
    private void Resetvideo_channel_id() { video_channel_idSpecified = false; }
    
    /// <summary>
    /// The nullable backing field lets "not sent" stay distinct from the enum's zero value.
    /// </summary>
    private GVideoQuality.Enum? _video_quality;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"video_quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GVideoQuality.Enum video_quality
    {
      // When unset, the getter returns default of the enum, which is the numeric zero value. That
      // value is returned even if no named member equals 0.
      get { return _video_quality ?? default(GVideoQuality.Enum); }
      set { _video_quality = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool video_qualitySpecified
    {
      get { return _video_quality != null; }
      // This uses the same transition rule as the string flag above: setting true while the field
      // is absent stores the zero value, so that value is then written at tag 5.
      set { if (value == (_video_quality == null)) _video_quality = value ? this.video_quality : (GVideoQuality.Enum?)null; }
    }
    private bool ShouldSerializevideo_quality() { return video_qualitySpecified; }
    private void Resetvideo_quality() { video_qualitySpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries a required nested play item and an optional URL string.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayVideoResponse")]
  public class PlayVideoResponse : global::ProtoBuf.IExtensible
  {
    public PlayVideoResponse() {}
    
    /// <summary>
    /// Tag 2 is declared ahead of tag 1. Only the tag numbers decide wire identity, so reordering
    /// these declarations changes nothing on the wire, but renumbering a tag would.
    /// </summary>
    private GVideoPlaylistPlayItem _play_item;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"play_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GVideoPlaylistPlayItem play_item
    {
      get { return _play_item; }
      set { _play_item = value; }
    }

    /// <summary>
    /// This optional string sits at tag 1 and is written only when non-null, through
    /// ShouldSerializeplay_url. Reading it back from an empty message yields "".
    /// </summary>
    private string _play_url;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"play_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string play_url
    {
      get { return _play_url ?? ""; }
      set { _play_url = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool play_urlSpecified
    {
      get { return _play_url != null; }
      set { if (value == (_play_url == null)) _play_url = value ? this.play_url : (string)null; }
    }
    private bool ShouldSerializeplay_url() { return play_urlSpecified; }
    private void Resetplay_url() { play_urlSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The largest message here: four required members (tags 1, 2, 3, 5) and seven optional ones,
  /// each optional member with its own presence flag.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LogVideoDurationRequest")]
  public class LogVideoDurationRequest : global::ProtoBuf.IExtensible
  {
    public LogVideoDurationRequest() {}
    
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      get { return _session_token; }
      set { _session_token = value; }
    }
    private string _video_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"video_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string video_id
    {
      get { return _video_id; }
      set { _video_id = value; }
    }
    /// <summary>
    /// The time is carried as free-form text. Nothing here parses or checks its format, so any
    /// string is encoded unchanged.
    /// </summary>
    private string _event_time;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"event_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string event_time
    {
      get { return _event_time; }
      set { _event_time = value; }
    }
    
    /// <summary>
    /// This optional time string is encoded at tag 4 only when set. Unlike event_time, it reads
    /// back as "" when absent.
    /// </summary>
    private string _current_time;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"current_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string current_time
    {
      get { return _current_time ?? ""; }
      set { _current_time = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool current_timeSpecified
    {
      get { return _current_time != null; }
      set { if (value == (_current_time == null)) _current_time = value ? this.current_time : (string)null; }
    }
    private bool ShouldSerializecurrent_time() { return current_timeSpecified; }
    private void Resetcurrent_time() { current_timeSpecified = false; }
    
    /// <summary>
    /// Because the member is required, it is written even when 0. TwosComplement gives a plain
    /// varint: 90 takes one byte, and 300 takes two (0xAC 0x02). No range is enforced, so negative
    /// values pass through.
    /// </summary>
    private int _duration_played_sec;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"duration_played_sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int duration_played_sec
    {
      get { return _duration_played_sec; }
      set { _duration_played_sec = value; }
    }
    /// <summary>
    /// This is a non-nullable required enum, so an instance that never had a value assigned still
    /// writes the zero value at tag 6.
    /// </summary>
    private GStopReason.Enum _stopReason;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"stopReason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GStopReason.Enum stopReason
    {
      get { return _stopReason; }
      set { _stopReason = value; }
    }
    /// <summary>
    /// The optional source enum follows the nullable-backing pattern, and reads back as the zero
    /// value when absent.
    /// </summary>
    private GVideoPlaySource.Enum? _videoPlaySource;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"videoPlaySource", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GVideoPlaySource.Enum videoPlaySource
    {
      get { return _videoPlaySource ?? default(GVideoPlaySource.Enum); }
      set { _videoPlaySource = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool videoPlaySourceSpecified
    {
      get { return _videoPlaySource != null; }
      set { if (value == (_videoPlaySource == null)) _videoPlaySource = value ? this.videoPlaySource : (GVideoPlaySource.Enum?)null; }
    }
    private bool ShouldSerializevideoPlaySource() { return videoPlaySourceSpecified; }
    private void ResetvideoPlaySource() { videoPlaySourceSpecified = false; }
    
    private string _video_channel_id;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"video_channel_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string video_channel_id
    {
      get { return _video_channel_id ?? ""; }
      set { _video_channel_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool video_channel_idSpecified
    {
      get { return _video_channel_id != null; }
      set { if (value == (_video_channel_id == null)) _video_channel_id = value ? this.video_channel_id : (string)null; }
    }
    private bool ShouldSerializevideo_channel_id() { return video_channel_idSpecified; }
    private void Resetvideo_channel_id() { video_channel_idSpecified = false; }
    
    /// <summary>
    /// Here the token is optional at tag 9, whereas the playlist-refresh request requires it at tag
    /// 2. Absent reads as "".
    /// </summary>
    private string _video_playlist_tuned_token;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"video_playlist_tuned_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string video_playlist_tuned_token
    {
      get { return _video_playlist_tuned_token ?? ""; }
      set { _video_playlist_tuned_token = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool video_playlist_tuned_tokenSpecified
    {
      get { return _video_playlist_tuned_token != null; }
      set { if (value == (_video_playlist_tuned_token == null)) _video_playlist_tuned_token = value ? this.video_playlist_tuned_token : (string)null; }
    }
    private bool ShouldSerializevideo_playlist_tuned_token() { return video_playlist_tuned_tokenSpecified; }
    private void Resetvideo_playlist_tuned_token() { video_playlist_tuned_tokenSpecified = false; }
    
    /// <summary>
    /// This is the same optional quality field as in the play request, but here it sits at tag 10
    /// instead of 5.
    /// </summary>
    private GVideoQuality.Enum? _video_quality;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"video_quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GVideoQuality.Enum video_quality
    {
      get { return _video_quality ?? default(GVideoQuality.Enum); }
      set { _video_quality = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool video_qualitySpecified
    {
      get { return _video_quality != null; }
      set { if (value == (_video_quality == null)) _video_quality = value ? this.video_quality : (GVideoQuality.Enum?)null; }
    }
    private bool ShouldSerializevideo_quality() { return video_qualitySpecified; }
    private void Resetvideo_quality() { video_qualitySpecified = false; }
    
    /// <summary>
    /// A nullable bool gives three states: absent, false and true. The getter collapses absent into
    /// false, so only is_resumedSpecified shows whether a value was actually sent.
    /// </summary>
    private bool? _is_resumed;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"is_resumed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_resumed
    {
      get { return _is_resumed ?? default(bool); }
      set { _is_resumed = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_resumedSpecified
    {
      get { return _is_resumed != null; }
      // Setting the flag true while the field is absent stores false and makes the field present,
      // so an explicit false is written at tag 11.
      set { if (value == (_is_resumed == null)) _is_resumed = value ? this.is_resumed : (bool?)null; }
    }
    private bool ShouldSerializeis_resumed() { return is_resumedSpecified; }
    private void Resetis_resumed() { is_resumedSpecified = false; }
    
    /// <summary>
    /// This follows the same three-state pattern as is_resumed, written at tag 12 only when
    /// present.
    /// </summary>
    private bool? _has_seeked;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"has_seeked", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool has_seeked
    {
      get { return _has_seeked ?? default(bool); }
      set { _has_seeked = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool has_seekedSpecified
    {
      get { return _has_seeked != null; }
      set { if (value == (_has_seeked == null)) _has_seeked = value ? this.has_seeked : (bool?)null; }
    }
    private bool ShouldSerializehas_seeked() { return has_seekedSpecified; }
    private void Resethas_seeked() { has_seekedSpecified = false; }
    
    /// <summary>
    /// This extension store keeps unknown tags alive across a read-and-rewrite of the duration log
    /// message.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// The single required bool is written even when false, so a serialized response always contains
  /// tag 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LogVideoDurationResponse")]
  public class LogVideoDurationResponse : global::ProtoBuf.IExtensible
  {
    public LogVideoDurationResponse() {}
    
    private bool _response_flag;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"response_flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool response_flag
    {
      get { return _response_flag; }
      set { _response_flag = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The only member is the required session token, so an instance carries nothing else unless
  /// extension data was attached.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetVideoStationsRequest")]
  public class GetVideoStationsRequest : global::ProtoBuf.IExtensible
  {
    public GetVideoStationsRequest() {}
    
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      get { return _session_token; }
      set { _session_token = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetVideoStationsResponse")]
  public class GetVideoStationsResponse : global::ProtoBuf.IExtensible
  {
    public GetVideoStationsResponse() {}
    
    /// <summary>
    /// Each element is encoded as its own length-prefixed entry under tag 1, in list order. An
    /// empty list writes nothing at all, and since the getter is read-only, deserialization appends
    /// to this list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GVideoChannel> _video_channel = new global::System.Collections.Generic.List<GVideoChannel>();
    [global::ProtoBuf.ProtoMember(1, Name=@"video_channel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GVideoChannel> video_channel
    {
      get { return _video_channel; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Holds two required strings and a required count, then a repeated enum list at tag 4 and an
  /// optional quality at tag 5.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TuneSmartVideoChannelPlaylistRequest")]
  public class TuneSmartVideoChannelPlaylistRequest : global::ProtoBuf.IExtensible
  {
    public TuneSmartVideoChannelPlaylistRequest() {}
    
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      get { return _session_token; }
      set { _session_token = value; }
    }
    private string _channel_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"channel_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string channel_id
    {
      get { return _channel_id; }
      set { _channel_id = value; }
    }
    /// <summary>
    /// The required count is written even when 0. This class checks no range, so zero or negative
    /// counts are encoded as given.
    /// </summary>
    private int _num_items_to_get;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"num_items_to_get", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int num_items_to_get
    {
      get { return _num_items_to_get; }
      set { _num_items_to_get = value; }
    }
    /// <summary>
    /// The same enum list as in the play request, but at tag 4 here, so the tag numbers are
    /// specific to each message.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
    [global::ProtoBuf.ProtoMember(4, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GDataOption.Enum> data_option
    {
      get { return _data_option; }
    }
  
    private GVideoQuality.Enum? _video_quality;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"video_quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GVideoQuality.Enum video_quality
    {
      // Unlike the other quality getters in this file, an unset value reads as VIDEO_QUALITY_AUTO
      // rather than the zero value. Absence is still tracked separately, and an unset value is not
      // written.
      get { return _video_quality ?? GVideoQuality.Enum.VIDEO_QUALITY_AUTO; }
      set { _video_quality = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool video_qualitySpecified
    {
      get { return _video_quality != null; }
      // Setting the flag true while the field is absent stores VIDEO_QUALITY_AUTO, taken from the
      // getter, so AUTO is then written explicitly at tag 5.
      set { if (value == (_video_quality == null)) _video_quality = value ? this.video_quality : (GVideoQuality.Enum?)null; }
    }
    private bool ShouldSerializevideo_quality() { return video_qualitySpecified; }
    private void Resetvideo_quality() { video_qualitySpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TuneSmartVideoChannelPlaylistResponse")]
  public class TuneSmartVideoChannelPlaylistResponse : global::ProtoBuf.IExtensible
  {
    public TuneSmartVideoChannelPlaylistResponse() {}
    
    private GTunedVideoPlaylistInfo _tuned_video_playlist_info;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"tuned_video_playlist_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GTunedVideoPlaylistInfo tuned_video_playlist_info
    {
      get { return _tuned_video_playlist_info; }
      set { _tuned_video_playlist_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Holds four required strings, covering the session, credentials and email. Each value is kept
  /// and encoded exactly as assigned, and this class does no validation or transformation.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserPasswordLinkToLoginRequest")]
  public class UserPasswordLinkToLoginRequest : global::ProtoBuf.IExtensible
  {
    public UserPasswordLinkToLoginRequest() {}
    
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      get { return _session_token; }
      set { _session_token = value; }
    }
    private string _username;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string username
    {
      get { return _username; }
      set { _username = value; }
    }
    private string _password;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string password
    {
      get { return _password; }
      set { _password = value; }
    }
    private string _email;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"email", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string email
    {
      get { return _email; }
      set { _email = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// The single required bool is always written, even when false.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserPasswordLinkToLoginResponse")]
  public class UserPasswordLinkToLoginResponse : global::ProtoBuf.IExtensible
  {
    public UserPasswordLinkToLoginResponse() {}
    
    private bool _success;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool success
    {
      get { return _success; }
      set { _success = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Tags 1 to 4 match the link-to-login request in both number and type. This message adds an
  /// optional bool at tag 5 and a repeated enum list at tag 6.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserPasswordCreateAndLinkToLoginRequest")]
  public class UserPasswordCreateAndLinkToLoginRequest : global::ProtoBuf.IExtensible
  {
    public UserPasswordCreateAndLinkToLoginRequest() {}
    
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      get { return _session_token; }
      set { _session_token = value; }
    }
    private string _username;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string username
    {
      get { return _username; }
      set { _username = value; }
    }
    private string _password;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string password
    {
      get { return _password; }
      set { _password = value; }
    }
    private string _email;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"email", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string email
    {
      get { return _email; }
      set { _email = value; }
    }
    /// <summary>
    /// When absent, this optional flag reads as false. get_profile_listSpecified distinguishes an
    /// unsent flag from an explicit false.
    /// </summary>
    private bool? _get_profile_list;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"get_profile_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool get_profile_list
    {
      get { return _get_profile_list ?? default(bool); }
      set { _get_profile_list = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool get_profile_listSpecified
    {
      get { return _get_profile_list != null; }
      set { if (value == (_get_profile_list == null)) _get_profile_list = value ? this.get_profile_list : (bool?)null; }
    }
    private bool ShouldSerializeget_profile_list() { return get_profile_listSpecified; }
    private void Resetget_profile_list() { get_profile_listSpecified = false; }
    
    /// <summary>
    /// The repeated enum list sits at tag 6 here. Like the other lists, it is read-only and filled
    /// by appending during deserialization.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
    [global::ProtoBuf.ProtoMember(6, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GDataOption.Enum> data_option
    {
      get { return _data_option; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Both members are required: a nested session message at tag 1, and a bool at tag 2 that is
  /// written even when false.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserPasswordCreateAndLinkToLoginResponse")]
  public class UserPasswordCreateAndLinkToLoginResponse : global::ProtoBuf.IExtensible
  {
    public UserPasswordCreateAndLinkToLoginResponse() {}
    
    private GSession _session;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GSession session
    {
      get { return _session; }
      set { _session = value; }
    }
    private bool _success;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool success
    {
      get { return _success; }
      set { _success = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  
  /// <summary>
  /// All three members are required strings: the session token plus the old and new password, each
  /// encoded unchanged.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserPasswordChangePasswordRequest")]
  public class UserPasswordChangePasswordRequest : global::ProtoBuf.IExtensible
  {
    public UserPasswordChangePasswordRequest() {}
    
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      get { return _session_token; }
      set { _session_token = value; }
    }
    private string _old_password;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"old_password", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string old_password
    {
      get { return _old_password; }
      set { _old_password = value; }
    }
    private string _new_password;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"new_password", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string new_password
    {
      get { return _new_password; }
      set { _new_password = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
